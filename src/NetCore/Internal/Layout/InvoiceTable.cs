/*
 * Adds invoice sums to a table: VAT per percentage, the grand total and the VAT total, all filled
 * by InvoiceHelper.
 */
using System.Collections.Generic;

namespace ValraLin.NetCore.Internal.Layout;

internal class InvoiceTable : Table
{
    public InvoiceTable()
    {
        VatDictionary = new Dictionary<decimal, double>();
    }

    public Dictionary<decimal, double> VatDictionary { get; set; }
    public double Total { get; set; }
    public double VatTotal { get; set; }
}
