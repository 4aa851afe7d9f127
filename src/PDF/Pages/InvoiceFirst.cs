/*
 * Paints the first invoice page in order: background, full invoice header, the table in the space
 * that is left, then the watermark. Paint returns the result of Painter.Table.
 */
using ValraLin.PDF.Core;
using ValraLin.PDF.Core.Enums;
using ValraLin.PDF.Layout;
using ValraLin.PDF.Models;

namespace ValraLin.PDF.Pages;

internal class InvoiceFirst : BasePage
{
    public InvoiceFirst(InvoiceDocument document) : base(document)
    {
        Type = PPageType.First;
        Parent = document;
        Invoice = document.Data;
        MarginLeft = 15;
        MarginRight = 15;
        HeaderHeight = 120;
    }

    private Invoice Invoice { get; }

    public InvoiceTable InvoiceTable { get; set; }

    public int Paint()
    {
        Painter.Background();
        Painter.FirstHeader(Invoice);
        // ContentRect is read only after Background and FirstHeader, which can set FooterHeight
        // and grow HeaderHeight.
        InvoiceTable.ContentRect = ContentRect;
        var nextPage = Painter.Table(InvoiceTable);
        Painter.WaterMark(Watermark, 250);
        return nextPage;
    }
}
