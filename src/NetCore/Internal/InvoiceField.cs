/*
 * Supplies the fixed Dutch captions used as labels in the invoice header and address block, and
 * formats dates as two-digit day and month and four-digit year, separated by dashes, for those
 * header rows.
 */
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.Brushes;
using ValraLin.NetCore.PDF.Models;

using System;

namespace ValraLin.NetCore.Internal
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Bug", "S3427:Method overloads with default parameter values should not overlap", Justification = "<Pending>")]
    internal static class InvoiceField
    {
        public static string InvoiceNumber { get { return "Factuurnummer"; } }
        public static string InvoiceDate { get { return "Factuurdatum"; } }
        public static string ExpirationDate { get { return "Vervaldatum"; } }
        public static string Reference { get { return "Referentie"; } }
        public static string To { get { return "Aan"; } }

        public static string Format(DateTime date)
        {
            return date.ToString("dd-MM-yyyy");
        }

        internal static string Description => "Omschrijving";
    }
}
