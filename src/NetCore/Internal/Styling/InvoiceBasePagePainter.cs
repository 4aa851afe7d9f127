/*
 * Lays out the invoice header shared by both company painters. The first page gets a 190-high info
 * block with the title, address and full metadata. Later pages get a 50-high block with only the
 * number and date. Both grow Page.HeaderHeight by the block height plus 10, so content and side
 * lines start below them.
 */
using ValraLin.NetCore.Internal.Components;
using ValraLin.NetCore.Internal.Pages;
using ValraLin.NetCore.PDF.Core.Enums;

namespace ValraLin.NetCore.Internal.Styling
{
    internal class InvoiceBasePagePainter : BasePagePainter
    {
        public InvoiceBasePagePainter(Pages.BasePage page) : base(page)
        {
        }

        /// <summary>
        /// Drawing happens at the old HeaderHeight first; the header is then grown by 190, ruled,
        /// side lines are drawn from there, and a 10 gap follows. Example: 120 becomes 310, then
        /// 320.
        /// </summary>
        public override void FirstHeader()
        {
            var height = 190;
            InfoBlock(height);
            var font = Style.GetFont(40);
            var brush = Style.GetBrush();
            Grafix.DrawString(Page.Title, font, brush, 30, Page.HeaderHeight + Style.FontSize);
            Address();
            FirstPageMetaData();
            Page.HeaderHeight += height;
            HorizontalLine(Page.HeaderHeight);
            DrawLines();
            Page.HeaderHeight += 10;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Critical Code Smell", "S2094:Classes should not be empty", Justification = "<Pending>")]
        public override void NextHeader()
        {
            var height = 50;
            InfoBlock(height);
            NextPageMetaData();
            Page.HeaderHeight += height;
            HorizontalLine(Page.HeaderHeight);
            DrawLines();
            Page.HeaderHeight += 10;
        }

        public override void NextPageMetaData()
        {
            var keyList = new PropertyValueListBox()
            {
                Style = Style,
                X = 30,
                VerticalPosition = Page.HeaderHeight + 10,
                Tab = 110,
                Colon = true,
                PropertyFont = Style.GetFont(PFontStyle.Bold),
                Items =
                {
                    { InvoiceField.InvoiceNumber, Page.Parent.MetaData.Number },
                    { InvoiceField.InvoiceDate, InvoiceField.Format(Page.Parent.MetaData.Date) },
                }
            };
            keyList.Paint(Grafix);
        }

        /// <summary>
        /// The expiry date is the invoice date plus the recipient's TermOfPayment in days. Example:
        /// a term of 14 gives a date two weeks on; a term of 0 repeats the invoice date. The bare
        /// rowHeight value (font size + 5) is added as its own item between the reference and
        /// description rows.
        /// </summary>
        public override void FirstPageMetaData()
        {
            var rowHeight = Style.FontSize + 5;
            var relation = Page.Parent.Relation;
            var keyList = new PropertyValueListBox()
            {
                Style = Style,
                X = 30,
                VerticalPosition = Page.HeaderHeight + 80,
                Tab = 110,
                Colon = true,
                PropertyFont = Style.GetFont(PFontStyle.Bold),
                Items =
                {
                    { InvoiceField.InvoiceNumber, Page.Parent.MetaData.Number },
                    { InvoiceField.InvoiceDate, InvoiceField.Format(Page.Parent.MetaData.Date) },
                    { InvoiceField.ExpirationDate, InvoiceField.Format(Page.Parent.MetaData.Date.AddDays(relation.TermOfPayment)) },
                    { InvoiceField.Reference, Page.Parent.MetaData.Reference },
                    rowHeight,
                    { InvoiceField.Description, Page.Parent.MetaData.Name }
                }
            };
            keyList.Paint(Grafix);
        }
    }
}
