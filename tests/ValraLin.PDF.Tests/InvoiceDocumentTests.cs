using ValraLin.PDF;

namespace ValraLin.PDF.Tests;

public class InvoiceDocumentTests
{
    [Fact]
    public void ValraLinInvoiceWithTwoLinesFitsOnOnePage()
    {
        var document = InvoicePdf.New();
        document.Lines.Add(InvoicePdf.Line("Advieswerk", 2, 45.50m));
        document.Lines.Add(InvoicePdf.Line("Installatie"));

        var pages = InvoicePdf.Pages(document);

        var page = Assert.Single(pages);
        Assert.Contains("Factuur", page);
        Assert.Contains("2026-0042", page);
        Assert.Contains("Advieswerk", page);
        Assert.Contains("Installatie", page);
    }
}
