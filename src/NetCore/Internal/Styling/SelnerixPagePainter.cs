/*
 * Paints the Selnerix page styling. This covers a gradient header band with the logo, and a
 * four-line gradient footer whose height is set here from the font size. It also adds translucent
 * side strips running from the header bottom to the page bottom. The first two hooks fix the
 * footer and header bands that later content layout uses.
 */
using ValraLin.NetCore.Internal.Pages;
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.Brushes;
using ValraLin.NetCore.PDF.Core.Enums;

namespace ValraLin.NetCore.Internal.Styling
{
    internal class SelnerixPagePainter : InvoiceBasePagePainter
    {
        public SelnerixPagePainter(Pages.BasePage page) : base(page)
        {
        }

        public override void DrawLines()
        {
            // Half-transparent (alpha 128) version of ColorN.C, used for both 10-wide edge strips.
            var pen = PColor.FromArgb(128, Style.ColorN.C);
            Grafix.DrawRectangle(Style.GetBrush(pen), 0, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight);
            Grafix.DrawRectangle(Style.GetBrush(pen), Page.Width - 10, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight);
        }

        public override void BackgoundHeader()
        {
            PLinearGradientBrush gradient = new(
                new(0, 0), new(Page.Width, 0),
                Page.Parent.Style.ColorN.A, Page.Parent.Style.ColorN.D);
            // The rectangle is widened 50 past each side, and its height is the header height at
            // the moment of painting.
            Grafix.DrawRectangle(gradient, -50, 0, Page.Width + 100, Page.HeaderHeight);
            Grafix.DrawImage(Page.Parent.Style.Logo, Page.Width - 350, 25, 300);
        }

        /// <summary>
        /// Example: FontSize 10 gives FooterHeight 4 × 17 = 68. The three company lines are then
        /// stacked with TextLine, and each line adds the font size plus a 7 gap.
        /// </summary>
        public override void BackgoundFooter()
        {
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
            TextLine(y, $"KvK: {relation.RegistrationNumber} - BIG: {relation.TaxNumber} - IBAN: {relation.BankAccount}", color);
        }
    }
}
