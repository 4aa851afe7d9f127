/*
 * Builds an invoice PDF page by page. InvoiceHelper fills one table from the first page's content
 * area, and that same table object is handed to each following page. New pages keep being added
 * until a page's Paint returns a negative value. Lines holds the invoice records and Data the
 * invoice itself.
 */
using ValraLin.PDF.Core.BaseObjects;
using ValraLin.PDF.Models;
using ValraLin.PDF.Pages;
using ValraLin.PDF.Templating;
using ValraLin.PDF.Templating.Models;

namespace ValraLin.PDF;

public class InvoiceDocument : BaseDocument
{
    public InvoiceDocument(SelectedCompany selectedCompany) : base(selectedCompany)
    {
        Lines = [];
    }

    public Invoice? Data { get; set; }

    #region Page elements

    public List<InvoiceRecord> Lines { get; set; }

    #endregion

    #region Create

    public PDocument Create()
    {
        var helper = new InvoiceHelper(this);

        var firstPage = this.NewFirstPage();
        firstPage.InvoiceTable = helper.FillTable(firstPage.ContentRect);
        var vpos = firstPage.Paint();
        // Every next page gets the same InvoiceTable instance, so per-row state set while painting
        // one page carries over to the next.
        while (vpos >= 0)
        {
            var nextPage = this.NewNextPage();
            nextPage.InvoiceTable = firstPage.InvoiceTable;
            vpos = nextPage.Paint();
        }

        return this;
    }

    #endregion
}
