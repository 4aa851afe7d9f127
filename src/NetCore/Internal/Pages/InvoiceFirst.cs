/*
 * Builds the first invoice page: content margins of 15 on each side and a 120-high band for the
 * logo header before the painter adds more. Paint draws it and returns the table's continuation
 * code.
 */
using ValraLin.NetCore.PDF.Core.Enums;
using ValraLin.NetCore.PDF.Models;
using System.Diagnostics.CodeAnalysis;

namespace ValraLin.NetCore.Internal.Pages
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Blocker Bug", "S2933:Fields that are only assigned in the constructor should be \"readonly\"", Justification = "<Pending>")]
    internal class InvoiceFirst : InvoiceBasePage
    {
        public InvoiceFirst(InvoiceDocument document) : base(document)
        {
            Type = PPageType.ContentPage;
            MarginLeft = 15;
            MarginRight = 15;
            HeaderHeight = 120;
        }

        /// <summary>
        /// The order matters: Background sets FooterHeight and FirstHeader grows HeaderHeight (120
        /// + 190 + 10 = 320), so ContentRect is only read afterwards. The return value is -1 when
        /// the totals were written, 0 when only the totals are left, and otherwise the number of
        /// rows still to print.
        /// </summary>
        public int Paint()
        {
            Painter.Background();
            Painter.FirstHeader();
            InvoiceTable.ContentRect = ContentRect;
            var hasNext = Painter.Table(InvoiceTable);
            Painter.WaterMark();
            return hasNext;
        }
    }
}
