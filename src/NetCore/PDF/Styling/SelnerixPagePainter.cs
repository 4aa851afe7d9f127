/*
 * Paints one company layout on top of the shared painter: a horizontal gradient header band with
 * the logo, a diagonal gradient footer with three centred lines of company details, side bars that
 * run to the page bottom, and a 190-high first-page block with the title, recipient address and
 * invoice details. Footer sets the page's FooterHeight, which ContentHeight and the totals
 * placement read afterwards. Header fills from the top down to the current HeaderHeight, and
 * FirstHeader then grows HeaderHeight past its block.
 */
namespace ValraLin.NetCore.PDF.Styling
{
    using ValraLin.NetCore.Internal.Components;
    using ValraLin.NetCore.PDF.Core;
    using ValraLin.NetCore.PDF.Core.Brushes;
    using ValraLin.NetCore.PDF.Core.Enums;
    using ValraLin.NetCore.PDF.Models;
    using ValraLin.NetCore.PDF.Pages;

    /// <summary>
    /// Selnerix layout; the footer shows a BIG number in place of the VAT number.
    /// </summary>
    internal class SelnerixPagePainter : BasePagePainter
    {
        #region Construction

        public SelnerixPagePainter(BasePage page)
                    : base(page)
        { }

        #endregion

        #region Methods

        public override void Background()
        {
            // The base implementation draws nothing, so Header and then Footer do all the
            // background work.
            base.Background();
            Header();
            Footer();
        }

        public override void DrawLines()
        {
            // Colour C at alpha 128 makes the 10-wide bars at both page edges translucent; they
            // start at the current HeaderHeight.
            PColor card = PColor.FromArgb(128, (Style.ColorN.C));

            // Unlike ValraLin, the side bars run to the page bottom.
            Grafix.DrawRectangle(Style.GetBrush(card), 0, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight);
            Grafix.DrawRectangle(Style.GetBrush(card), Page.Width - 10, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight);
        }

        private void Header()
        {
            var b = new PLinearGradientBrush(
                new DPoint(0.0, 0),
                new DPoint(Page.Width, 0),
                Page.Parent.Style.ColorN.A,
                Page.Parent.Style.ColorN.D);

            // The band overhangs 50 past each side edge so the gradient reaches across the full
            // width.
            Grafix.DrawRectangle(
                b,
                -50,
                0,
                Page.Width + 100,
                Page.HeaderHeight);

            Grafix.DrawImage(Page.Parent.Style.Logo, Page.Width - 350, 25, 300);
        }

        private void Footer()
        {
            double pf = Style.FontSize + 7;
            // The footer is four line pitches of FontSize + 7 high. With FontSize 12 that is 76,
            // starting at Height − 76. The three text lines advance 19 each, using 57 of it.
            Page.FooterHeight = pf * 4;
            double y = Page.Height - Page.FooterHeight;

            var b = new PLinearGradientBrush(
                new DRectangle(
                    0, 0, Page.Width, Page.Height),
                Page.Parent.Style.ColorN.A,
                Page.Parent.Style.ColorN.D,
                PLinearGradientMode.BackwardDiagonal);

            // ReSharper disable once ExceptionNotDocumented
            Grafix.DrawRectangle(
                b,
                -50,
                y,
                Page.Width + 100,
                Page.Height);

            // ReSharper disable once ExceptionNotDocumented
            HorizontalLine(y, Style.ColorN.C);

            Company company = Page.Parent.Company;
            PColor cc = Style.ColorN.T;

            // Each TextLine result becomes the next line's start, and the added 7 is the gap
            // between lines.
            y = TextLine(y, $"Adres: {company.Street} - {company.ZipCode} - {company.City}", cc);
            y += 7;
            y = TextLine(y, $"Tel: {company.Phone} - Email: {company.Email} - Website: {company.WebSite}", cc);
            y += 7;
            y = TextLine(y, $"KvK: {company.RegistrationNumber} - BIG: {company.BigNumber} - IBAN: {company.BankAccount}", cc);
        }

        /// <summary>
        /// Calls the base first, then draws the same kind of first-page block as ValraLin, 10 units
        /// lower.
        /// </summary>
        public override void FirstHeader(Invoice invoice)
        {
            base.FirstHeader(invoice);

            // The block starts at HeaderHeight as set before this call. With HeaderHeight 120, the
            // block spans 120 to 310 and HeaderHeight ends at 320.
            double y = Page.HeaderHeight;
            const int infoheight = 190;

            InfoBlock(y, infoheight);

            // ReSharper disable once ExceptionNotDocumented
            _ = Page.Parent.TemplateLanguage;
            
            // The title is drawn at size 40, FontSize below the top of the block.
            PFont font = Style.GetFont(40);
            PBrush black = Style.GetBrush();

            // ReSharper disable once ExceptionNotDocumented
            Grafix.DrawString(Translation.Invoice(), font, black, 30, y + Style.FontSize);

            var t = Page.Parent.Relation;
            double lineSpacing = Style.FontSize + 5;

            // The recipient box sits 400 from the page's right edge. Only its first row has a
            // label; the rows after it continue the address under the name.
            var relationListBox = new PropertyValueListBox
            {
                Style = Style,
                X = Page.Width - 400,
                VerticalPosition = y + 80,
                PropertyFont = Style.GetFont(PFontStyle.Bold),
                Tab = 40,
                Items = {
                    { Translation.To() + ":", t.Name },
                    { string.Empty, t.Salutation },
                    { string.Empty, t.Street },
                    { string.Empty, t.ZipCode + "  " + t.City },
                }
            };
            relationListBox.Paint(Grafix);

            // The expiry date is the invoice date plus the relation's payment term in days. The
            // lineSpacing entry, FontSize + 5, sits between the reference and the description.
            var listBox = new PropertyValueListBox
            {
                Style = Style,
                X = 30,
                VerticalPosition = y + 80,
                Tab = 110,
                Colon = true,
                PropertyFont = Style.GetFont(PFontStyle.Bold),
                Items = { 
                    { Translation.InvoiceNumber(), invoice.Number }, 
                    { Translation.InvoiceDate(), Translation.Format(invoice.Date) },
                    { Translation.ExpirationDate(), Translation.Format(invoice.Date.AddDays(t.TermOfPayment)) },
                    { Translation.Reference(), invoice.Reference },
                    lineSpacing,
                    { Translation.Description(), invoice.Name },
                }
            };
            listBox.Paint(Grafix);

            // HeaderHeight grows before the rule and DrawLines, so both are drawn below the block.
            Page.HeaderHeight += infoheight;
            HorizontalLine(Page.HeaderHeight);
            DrawLines();

            Page.HeaderHeight += 10;
        }

        #endregion
    }
}
