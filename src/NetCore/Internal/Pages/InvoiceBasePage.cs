/*
 * Adds an invoice table to the document page base; the table is replaced when the document is
 * built.
 */
using ValraLin.NetCore.Internal.Layout;
using ValraLin.NetCore.PDF.Models;

namespace ValraLin.NetCore.Internal.Pages
{
    internal abstract class InvoiceBasePage : BasePage
    {
        public InvoiceTable InvoiceTable { get; set; } = new();

        protected InvoiceBasePage(InvoiceDocument document) : base(document) { }
    }
}
