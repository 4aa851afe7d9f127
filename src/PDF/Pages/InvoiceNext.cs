/*
 * Paints a continuation page in order: background, NextHeader, the table fitted to the remaining
 * content area, then the watermark. Paint returns the result of Painter.Table.
 */
using ValraLin.PDF.Core;
using ValraLin.PDF.Core.Enums;
using ValraLin.PDF.Layout;
using ValraLin.PDF.Models;

namespace ValraLin.PDF.Pages;

internal class InvoiceNext : BasePage
{
    public InvoiceNext(InvoiceDocument document) : base(document)
    {
        Type = PPageType.Next;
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
        Painter.NextHeader(Invoice);
        // InvoiceTable must be set before Paint; it gets this page's content area on every call.
        InvoiceTable.ContentRect = ContentRect;
        var num = Painter.Table(InvoiceTable);
        Painter.WaterMark(Watermark, 250);
        return num;
    }
}
