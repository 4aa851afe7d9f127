/*
 * Paints a follow-up invoice page with smaller side margins and a 120-high header, and draws the
 * invoice table into this page's content area.
 */
using ValraLin.NetCore.Internal.Layout;
using ValraLin.NetCore.PDF.Core.Enums;
using ValraLin.NetCore.PDF.Models;

namespace ValraLin.NetCore.Internal.Pages;

internal class InvoiceNext : InvoiceBasePage
{
    public InvoiceNext(InvoiceDocument document) : base(document)
    {
        Type = PPageType.Next;
        MarginLeft = 15;
        MarginRight = 15;
        HeaderHeight = 120;
    }

    /// <summary>
    /// The table gets this page's content area before it is drawn, and the watermark comes last, on
    /// top; the number from Painter.Table is returned as is.
    /// </summary>
    public int Paint()
    {
        Painter.Background();
        Painter.NextHeader();
        InvoiceTable.ContentRect = ContentRect;
        var counter = Painter.Table(InvoiceTable);
        Painter.WaterMark();
        return counter;
    }
}
