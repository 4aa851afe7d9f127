/*
 * Paints the Selnerix page style. Background draws a gradient header with the logo and a gradient
 * footer with three lines of company contact data, and it sets the page's FooterHeight.
 * FirstHeader adds the invoice title, the recipient address box and the invoice facts box. It then
 * grows HeaderHeight so the table starts below them and draws the side bars from that new header
 * edge.
 */
using ValraLin.PDF.Components;
using ValraLin.PDF.Core;
using ValraLin.PDF.Core.Brushes;
using ValraLin.PDF.Core.Enums;
using ValraLin.PDF.Models;
using ValraLin.PDF.Pages;

namespace ValraLin.PDF.Styling;

internal class SelnerixPagePainter : BasePagePainter
{
    public SelnerixPagePainter(BasePage page) : base(page)
    {
    }

    public override void Background()
    {
        base.Background();
        Header();
        Footer();
    }

    /// <summary>
    /// Draws two 10-wide bars at the left and right page edges, from the header bottom to the page
    /// bottom, in ColorN.C at alpha 128 of 255.
    /// </summary>
    public override void DrawLines()
    {
        var type = Style.ColorN.C;
        type = PColor.FromArgb(128, type);
        var backgroundBrush = Style.GetBrush(type);
        Grafix.DrawRectangle(backgroundBrush, 0, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight);
        Grafix.DrawRectangle(backgroundBrush, Page.Width - 10, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight);
    }

    private void Header()
    {
        var start = new DPoint(0, 0);
        var end = new DPoint(Page.Width, 0);
        PLinearGradientBrush linearGradientBrush = new(start, end, Page.Parent.Style.ColorN.A,
            Page.Parent.Style.ColorN.D);
        Grafix.DrawRectangle(linearGradientBrush, -50, 0, Page.Width + 100, Page.HeaderHeight);
        Grafix.DrawImage(Page.Parent.Style.Logo, Page.Width - 350, 25, 300);
    }

    private void Footer()
    {
        // The footer is four line heights tall: a font size of 10 gives 17 per line and 68 in all.
        // The footer therefore starts 68 above the page bottom and reduces ContentHeight by that
        // amount.
        var lineHeight = Style.FontSize + 7;
        Page.FooterHeight = lineHeight * 4;
        var y = Page.Height - Page.FooterHeight;
        PLinearGradientBrush linearGradientBrush = new(
            new DRectangle(0, 0, Page.Width, Page.Height),
            Page.Parent.Style.ColorN.A, Page.Parent.Style.ColorN.D);
        Grafix.DrawRectangle(linearGradientBrush, -50, y, Page.Width + 100, Page.Height);
        HorizontalLine(y, Style.ColorN.C);
        var company = Page.Parent.Company;
        PColor textColor = Style.ColorN.T;
        // TextLine returns the y for the next line, and each line after it gets 7 extra points.
        y = TextLine(y, $"Adres: {company.Street} - {company.ZipCode} - {company.City}", textColor);
        y += 7;
        y = TextLine(y, $"Tel: {company.Phone} - Email: {company.Email} - Website: {company.WebSite}", textColor);
        y += 7;
        TextLine(y, $"KvK: {company.RegistrationNumber} - BIG: {company.BigNumber} - IBAN: {company.BankAccount}",
            textColor);
    }

    public override void FirstHeader(Invoice invoice)
    {
        base.FirstHeader(invoice);
        var y = Page.HeaderHeight;
        // Height of the block that holds the title and both boxes, starting at the current header
        // bottom.
        var height = 190;
        InfoBlock(y, height);
        var templateLanguage = Page.Parent.TemplateLanguage;
        var titleFont = Style.GetFont(40);
        var titleBrush = Style.GetBrush();
        Grafix.DrawString(Translation.Invoice(templateLanguage), titleFont, titleBrush, 30, y + Style.FontSize);
        // The recipient data comes from the document's Relation, whose TermOfPayment also sets the
        // expiration date below.
        var company = Page.Parent.Relation;
        var propertyFont = Style.GetFont(PFontStyle.Bold);
        var li = Style.FontSize + 5;
        PropertyValueListBox toBox = new()
        {
            Style = Style,
            X = Page.Width - 400,
            VerticalPosition = y + 80,
            PropertyFont = propertyFont,
            Tab = 40,
            Items =
            {
                { Translation.To(Page.Parent.TemplateLanguage) + ":", company.Name },
                { string.Empty, company.Salutation },
                { string.Empty, company.Street },
                { string.Empty, company.ZipCode + "  " + company.City }
            }
        };
        toBox.Paint(Grafix);
        PropertyValueListBox box = new()
        {
            Style = Style,
            X = 30,
            VerticalPosition = y + 80,
            Tab = 110,
            Colon = true,
            PropertyFont = propertyFont,
            Items =
            {
                { Translation.InvoiceNumber(templateLanguage), invoice.Number },
                { Translation.InvoiceDate(templateLanguage), Translation.Format(templateLanguage, invoice.Date) },
                {
                    Translation.ExpirationDate(templateLanguage),
                    Translation.Format(templateLanguage, invoice.Date.AddDays(company.TermOfPayment))
                },
                { Translation.Reference(templateLanguage), invoice.Reference },
                li,
                { Translation.Description(templateLanguage), invoice.Name }
            }
        };
        box.Paint(Grafix);
        // With a starting HeaderHeight of 120 this gives 310, so the rule and DrawLines start
        // below the info block. The later step gives 320, leaving a 10-point gap before the table.
        Page.HeaderHeight += height;
        HorizontalLine(Page.HeaderHeight);
        DrawLines();
        Page.HeaderHeight += 10;
    }
}
