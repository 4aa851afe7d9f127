/*
 * Builds the first page of an invoice. The constructor sets the page type, 15-unit side margins
 * and a 120-unit header. Paint then draws the background, the first-page header, the assigned
 * invoice table and a watermark, in that order, and returns the count reported by the table
 * painter.
 */
using System;
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.Dictionaries;
using ValraLin.NetCore.PDF.Core.Enums;
using ValraLin.NetCore.PDF.Models;
using ValraLin.NetCore.Internal.Layout;
using ValraLin.NetCore.PDF.Pages;
using ValraLin.NetCore.PDF.Styling;

namespace ValraLin.NetCore.PDF.Pages
{
    internal class InvoiceFirst : BasePage
    {
        public InvoiceFirst(InvoiceDocument document)
            : base(document)
        {
            Type = PPageType.First;
            Parent = document;
            Invoice = document.Data;
            MarginLeft = 15.0;
            MarginRight = 15.0;
            HeaderHeight = 120.0;
        }

        private Invoice Invoice { get; }
        public InvoiceTable? InvoiceTable { get; set; }

        public int Paint()
        {
            Painter.Background();

            Painter.FirstHeader(Invoice);

            // InvoiceTable must be assigned before Paint runs, or this throws. The table is
            // resized to this page's content area before it is drawn.
            InvoiceTable!.ContentRect = ContentRect;

            int count = Painter.Table(InvoiceTable);

            Painter.WaterMark(Watermark, 250.0);

            return count;
        }
    }
}
