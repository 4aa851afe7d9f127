/*
 * Returns fixed Dutch labels for invoice fields and formats dates as day-month-year.
 */
namespace ValraLin.NetCore.PDF
{
    using System;

    internal static class Translation
    {
        #region Methods

        public static string InvoiceNumber() => "Factuurnummer";

        public static string InvoiceDate() => "Factuurdatum";

        public static string ExpirationDate() => "Vervaldatum";

        public static string Reference() => "Referentie";

        public static string To() => "Aan";

        /// <summary>
        /// Day and month are two digits each and the year four, joined by hyphens.
        /// </summary>
        public static string Format(DateTime date) => date.ToString("dd-MM-yyyy");

        internal static string Invoice() => "Factuur";

        internal static string Description() => "Omschrijving";

        #endregion
    }
}
