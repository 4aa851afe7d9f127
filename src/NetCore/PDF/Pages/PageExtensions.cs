/*
 * Extension methods that create invoice pages. Each one constructs the page, adds it to the
 * document, then initializes the page's painter, in that order, and returns the page for the
 * caller to fill and paint.
 */
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.Dictionaries;
using ValraLin.NetCore.PDF.Models;
using ValraLin.NetCore.PDF.Pages;
using ValraLin.NetCore.PDF.Styling;


namespace ValraLin.NetCore.PDF.Pages;

internal static class PageExtensions
{
    public static InvoiceFirst NewFirstPage(this InvoiceDocument document)
    {
        InvoiceFirst page = new(document);

        document.AddPage(page);

        page.InitializePainter();

        return page;
    }

    public static InvoiceNext NewNextPage(this InvoiceDocument document)
    {
        InvoiceNext page = new(document);

        document.AddPage(page);

        page.InitializePainter();

        return page;
    }
}
