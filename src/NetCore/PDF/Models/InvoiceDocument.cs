/*
 * Builds the invoice PDF pages and defines one invoice line.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using ValraLin.NetCore.Internal.Pages;
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.BaseObjects;
using ValraLin.NetCore.PDF.Core.Catalog;
using ValraLin.NetCore.Text;
using System.Collections.Generic;

namespace ValraLin.NetCore.PDF.Models
{
    public class InvoiceDocument : BaseDocument
    {
        public InvoiceDocument(SelectedCompany company) : base(company)
        {
            Lines = new();
        }

        public List<InvoiceRecord> Lines { get; set; }

        /// <summary>
        /// The table is filled once from the first page's ContentRect as it is before painting,
        /// with HeaderHeight 120. Every next page reuses that same table object, so rows marked
        /// Printed are skipped. Pages are added while Paint returns 0 or more, and the loop ends at
        /// -1, once the totals are written.
        /// </summary>
        public PDocument Create()
        {
            InvoiceHelper invoiceHelper = new(this);
            var page1 = this.NewFirstPage();
            page1.InvoiceTable = invoiceHelper.FillTable(page1.ContentRect);
            var hasNextpage = page1.Paint();
            while (hasNextpage >= 0)
            {
                var nextPage = this.NewNextPage();
                nextPage.InvoiceTable = page1.InvoiceTable;
                hasNextpage = nextPage.Paint();
            }
            return this;
        }
    }

    public class InvoiceRecord
    {
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public decimal Money { get; set; }
        public decimal VatPercentage { get; set; }

        public decimal Kilometers { get; set; }
        public decimal KilometerPrice { get; set; }
        internal decimal TotalMoney => Amount * Money;
        /// <summary>
        /// Example: Amount 3 and Money 20 give TotalMoney 60. With VatPercentage 21, TotalVat is 60
        /// × 0.21 = 12.60.
        /// </summary>
        internal decimal TotalVat => TotalMoney * (VatPercentage / 100);
    }
}
