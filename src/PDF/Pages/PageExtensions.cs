/*
 * Creates first and continuation invoice pages, registers each one with the document, then
 * attaches its painter. The painter reads page.Parent.Style, which the page constructor has
 * already set.
 */
using ValraLin.PDF.Core.Dictionaries;

namespace ValraLin.PDF.Pages;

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
