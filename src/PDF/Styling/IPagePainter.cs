/*
 * Contract for drawing a company background and an invoice header onto Grafix.
 */
using ValraLin.PDF.Core;
using ValraLin.PDF.Models;



namespace ValraLin.PDF.Styling
{
    interface IPagePainter
    {
        PGraphics Grafix { get; set; }

        void DrawBackground(Company company);

        void PaintInvoiceHeader(Invoice invoice);


    }
}
