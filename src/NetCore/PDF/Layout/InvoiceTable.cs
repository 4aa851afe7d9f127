/*
 * A table that also carries invoice totals, Total and VatTotal, plus VatDictionary, which maps
 * float keys to double amounts.
 */
namespace ValraLin.NetCore.PDF.Layout;

public class InvoiceTable : Table
{
    public InvoiceTable()
    {
        VatDictionary = new Dictionary<float, double>();
    }

    public Dictionary<float, double> VatDictionary { get; set; }
    public double Total { get; set; }
    public double VatTotal { get; set; }
}
