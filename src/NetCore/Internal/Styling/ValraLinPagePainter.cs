/*
 * Paints the ValraLin page styling. The header band and the company footer match the Selnerix
 * painter, except that the third footer line is labelled BTW. The side strips stop 75 above the
 * page bottom, the same point where the totals backdrop ends. The info block is a translucent
 * white panel at a fixed position. Later-page headers first blank a white area before drawing the
 * shared header.
 */
using System.Diagnostics.CodeAnalysis;

using ValraLin.NetCore.Internal.Pages;
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.Brushes;
using ValraLin.NetCore.PDF.Core.Enums;

namespace ValraLin.NetCore.Internal.Styling
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Critical Code Smell", "S2094:Classes should not be empty", Justification = "<Pending>")]
    internal class ValraLinPagePainter : InvoiceBasePagePainter
    {
        public ValraLinPagePainter(Pages.BasePage page) : base(page)
        {
        }

        public override void DrawLines()
        {
            var pen = PColor.FromArgb(128, Style.ColorN.C);
            // The strips end 75 units above the page bottom, which lines them up with the bottom
            // edge of the totals backdrop in BasePagePainter.Draw_Totaal.
            Grafix.DrawRectangle(Style.GetBrush(pen), 0, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight - 75);
            Grafix.DrawRectangle(Style.GetBrush(pen), Page.Width - 10, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight - 75);
        }

        public override void BackgoundHeader()
        {
            PLinearGradientBrush gradient = new(
                new(0, 0), new(Page.Width, 0),
                Page.Parent.Style.ColorN.A, Page.Parent.Style.ColorN.D);
            Grafix.DrawRectangle(gradient, -50, 0, Page.Width + 100, Page.HeaderHeight);
            Grafix.DrawImage(Page.Parent.Style.Logo, Page.Width - 350, 25, 300);
        }

        public override void BackgoundFooter()
        {
            // FooterHeight is set here, so it must run before any code reads ContentHeight;
            // Example: FontSize 10 gives 68.
            var h = Style.FontSize + 7;
            Page.FooterHeight = h * 4;
            var y = Page.Height - Page.FooterHeight;

            PLinearGradientBrush gradient = new(
                new(0, 0, Page.Width, Page.Height),
                Page.Parent.Style.ColorN.A, Page.Parent.Style.ColorN.D,
                PLinearGradientMode.Horizontal);
            Grafix.DrawRectangle(gradient, -50, y, Page.Width + 100, Page.Height);

            HorizontalLine(y, Style.ColorN.C);

            var relation = Page.Parent.Company;

            var color = Style.ColorN.T;
            y = TextLine(y, $"Adres: {relation.Street} - {relation.ZipCode} - {relation.City}", color);
            y += 7;
            y = TextLine(y, $"Tel: {relation.Phone} - Email: {relation.Email} - Website: {relation.WebSite}", color);
            y += 7;
            TextLine(y, $"KvK: {relation.RegistrationNumber} - BTW: {relation.TaxNumber} - IBAN: {relation.BankAccount}", color);
        }

        [SuppressMessage("Major Code Smell", "S1172:Unused method parameters should be removed", Justification = "<Pending>")]
        internal override void InfoBlock(double height)
        {
            PSolidBrush color = PSolidBrush.White(200);
            // The panel is drawn at y 120 with height 190, which matches the first page's 120-high
            // header and the 190 info block added after it.
            Grafix.DrawRectangle(color, 0, 120, Page.Width, 190);

            HorizontalLine(Page.HeaderHeight, Style.ColorN.C);
        }

        /// <summary>
        /// Covers a 500-high white area starting 50 below the current header bottom. The shared
        /// header is then drawn, and it adds 60 to HeaderHeight.
        /// </summary>
        public override void NextHeader()
        {
            var height = 50;
            PSolidBrush gradient = PSolidBrush.White(255);
            Grafix.DrawRectangle(gradient, 0, Page.HeaderHeight + height, Page.Width, 500);
            base.NextHeader();
        }
    }
}
