/*
 * Builds the follow-on invoice pages with the same margins and header height as the first page.
 * Paint draws the background, the next-page header, the assigned table and a watermark, in that
 * order, and returns the table painter's count.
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
    internal class InvoiceNext : BasePage
    {
        public InvoiceNext(InvoiceDocument document)
            : base(document)
        {
            Type = PPageType.Next;
            Parent = document;
            Invoice = document.Data;
            MarginLeft = 15.0;
            MarginRight = 15.0;
            HeaderHeight = 120.0;
        }

        private Invoice Invoice { get; }
        public InvoiceTable InvoiceTable { get; set; }

        public int Paint()
        {
            Painter.Background();

            Painter.NextHeader(Invoice);

            // InvoiceTable must be set before Paint runs, or this throws. It is resized to this
            // page's content area before drawing.
            InvoiceTable!.ContentRect = ContentRect;

            int count = Painter.Table(InvoiceTable);

            Painter.WaterMark(Watermark, 250);

            return count;
        }
    }
}
