/*
 * Extends Table with the net total, the VAT total and the VAT amount per percentage rate, which
 * InvoiceHelper accumulates.
 */
namespace ValraLin.PDF.Layout;

public class InvoiceTable : Table
{
    public InvoiceTable()
    {
        VatDictionary = [];
    }

    public Dictionary<float, double> VatDictionary { get; set; }

    public double Total { get; set; }

    public double VatTotal { get; set; }
}
