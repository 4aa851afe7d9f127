/*
 * Builds an invoice PDF from Data and Lines. Create fills one invoice table sized to the first
 * page's content area and paints the first page. It then adds follow-on pages that share that same
 * table for as long as Paint returns zero or more; a negative return ends the loop.
 */
using ValraLin.NetCore.PDF.Models;
using ValraLin.NetCore.PDF.Pages;
using ValraLin.NetCore.PDF.Templating.Models;

namespace ValraLin.NetCore.PDF
{
    public class InvoiceDocument : BaseDocument
    {
        public InvoiceDocument()
        {
            Data = new Invoice();
            Lines = new List<InvoiceRecord>();
        }

        public InvoiceDocument(SelectedCompany selectedCompany) : base(selectedCompany)
        {
            Data = new Invoice();
            Lines = new List<InvoiceRecord>();
        }

        public Invoice Data { get; set; }
        public List<InvoiceRecord> Lines { get; set; }

        public Core.BaseObjects.PDocument Create()
        {
            var helper = new InvoiceHelper(this);

            var first = this.NewFirstPage();
            first.InvoiceTable = helper.FillTable(first.ContentRect);

            var moreLinesToDo = first.Paint();
            while (moreLinesToDo >= 0)
            {
                var next = this.NewNextPage();
                // The same table object is handed on rather than refilled, so each follow-on page
                // works from the table state the previous paint left behind.
                next.InvoiceTable = first.InvoiceTable;
                moreLinesToDo = next.Paint();
            }

            // The document itself is returned, since BaseDocument derives from PDocument.
            return this;
        }
    }
}
