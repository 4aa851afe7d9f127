/*
 * Builds the first or a follow-up invoice page, adds it to the document through AddPage, and
 * returns the value AddPage gives back.
 */
using ValraLin.NetCore.PDF.Models;

namespace ValraLin.NetCore.Internal.Pages;

internal static class PageExtensions
{
    public static InvoiceFirst NewFirstPage(this InvoiceDocument document)
    {
        return document.AddPage(new InvoiceFirst(document));
    }

    public static InvoiceNext NewNextPage(this InvoiceDocument document)
    {
        return document.AddPage(new InvoiceNext(document));
    }
}
