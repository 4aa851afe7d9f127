/*
 * Paints the other company layout on the shared painter. It has a gradient header band with the
 * logo, a diagonal gradient footer whose third line carries the tax number, and side bars that
 * stop 75 above the page bottom. Its InfoBlock override draws a white panel in place of the
 * gradient band. Because the base NextHeader calls InfoBlock and DrawLines virtually, follow-up
 * headers here use these overrides too. NextHeader also covers a tall area under the band before
 * the base draws.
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
    /// ValraLin layout: gradient header with logo, gradient footer with address, VAT and bank
    /// details.
    /// </summary>
    internal class ValraLinPagePainter : BasePagePainter
    {
        #region Construction

        public ValraLinPagePainter(BasePage page)
                    : base(page)
        { }

        #endregion

        #region Methods

        public override void Background()
        {
            // The base implementation draws nothing; neither Header nor Footer reads what the
            // other sets.
            base.Background();
            Header();
            Footer();
        }

        public override void DrawLines()
        {
            PColor card = PColor.FromArgb(128, (Style.ColorN.C));

            // The bars end 75 above the page bottom, the same line where the totals panel in
            // Draw_Totaal ends.
            Grafix.DrawRectangle(Style.GetBrush(card), 0, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight - 75);
            Grafix.DrawRectangle(Style.GetBrush(card), Page.Width - 10, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight - 75);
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
            // The footer is four line pitches of FontSize + 7: with FontSize 12 it is 76 high,
            // starting at Height − 76.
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
            y = TextLine(y, $"KvK: {company.RegistrationNumber} - BTW: {company.TaxNumber} - IBAN: {company.BankAccount}", cc);
        }

        internal override void InfoBlock(double y, double height)
        {
            // The panel uses PSolidBrush.White(200) at a fixed top of 120 and a fixed height of
            // 190, whatever y and height are passed; only the rule follows y.
            var back = PSolidBrush.White(200);
            Grafix.DrawRectangle(back, 0, 120, Page.Width, 190);

            // ReSharper disable once ExceptionNotDocumented
            HorizontalLine(y, Style.ColorN.C);
        }

        public override void NextHeader(Invoice invoice)
        {
            double y = Page.HeaderHeight;
            const int infoheight = 50;

            var back = PSolidBrush.White(255);
            // A White(255) area 500 high is painted below the 50-high band before the base draws,
            // so it covers whatever was already painted there.
            Grafix.DrawRectangle(back, 0, y + infoheight, Page.Width, 500);

            // Inside the base method, InfoBlock and DrawLines dispatch to this class's overrides.
            base.NextHeader(invoice);
        }

        public override void FirstHeader(Invoice invoice)
        {
            // ReSharper disable once ExceptionNotDocumented
            _ = Page.Parent.TemplateLanguage;

            // The block starts at the current HeaderHeight; both detail boxes are placed 70 below
            // its top.
            double y = Page.HeaderHeight;
            const int infoheight = 190;

            InfoBlock(y, infoheight);

            PFont font = Style.GetFont(40);
            PBrush black = Style.GetBrush();

            // The title is drawn at size 40, FontSize below the top of the block.
            Grafix.DrawString(Translation.Invoice(), font, black, 30, y + Style.FontSize);

            var t = Page.Parent.Relation;
            double lineSpacing = Style.FontSize + 5;

            // Recipient box, 400 from the right edge; only its first row is labelled.
            var relationListBox = new PropertyValueListBox
            {
                Style = Style,
                X = Page.Width - 400,
                VerticalPosition = y + 70,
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

            // The expiry date is the invoice date plus the relation's payment term in days.
            var listBox = new PropertyValueListBox
            {
                Style = Style,
                X = 30,
                VerticalPosition = y + 70,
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

            // HeaderHeight grows before the rule, the base call and DrawLines, so the side bars
            // start below the block. The base FirstHeader draws nothing.
            Page.HeaderHeight += infoheight;
            HorizontalLine(Page.HeaderHeight);
            base.FirstHeader(invoice);
            DrawLines();

            Page.HeaderHeight += 10;
        }

        #endregion
    }
}
