/*
 * Contract for a painter that draws a company background and an invoice header onto a settable
 * graphics surface.
 */
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Models;

namespace ValraLin.NetCore.PDF.Styling;

internal interface IPagePainter
{
    void DrawBackground(Company company);

    void PaintInvoiceHeader(Invoice invoice);

    PGraphics Grafix { get; set; }
}
