/*
 * Gives the ValraLin page look by overriding the base painter's hooks. The page gets a gradient
 * header with the logo, a footer with the company's address, contact and registration lines, and
 * translucent side strips. The first page gets a large title, the recipient's address and the
 * invoice details, while later pages get a short number-and-date header. Footer sets
 * Page.FooterHeight, which Draw_Totaal reads to place the totals box.
 */
using ValraLin.PDF.Components;
using ValraLin.PDF.Core;
using ValraLin.PDF.Core.Brushes;
using ValraLin.PDF.Core.Enums;
using ValraLin.PDF.Models;
using ValraLin.PDF.Pages;

namespace ValraLin.PDF.Styling;

internal class ValraLinPagePainter : BasePagePainter
{
    public ValraLinPagePainter(BasePage page) : base(page)
    {
    }

    /// <summary>
    /// Draws the header band and the footer; Footer also fixes Page.FooterHeight.
    /// </summary>
    public override void Background()
    {
        base.Background();
        Header();
        Footer();
    }

    /// <summary>
    /// Two 10-wide half-transparent strips in colour C run along the left and right edges, from the
    /// header's bottom to 75 above the page bottom.
    /// </summary>
    public override void DrawLines()
    {
        var color = PColor.FromArgb(128, Style.ColorN.C);
        Grafix.DrawRectangle(Style.GetBrush(color), 0, Page.HeaderHeight, 10, Page.Height - Page.HeaderHeight - 75);

        Grafix.DrawRectangle(Style.GetBrush(color), Page.Width - 10, Page.HeaderHeight, 10,
            Page.Height - Page.HeaderHeight - 75);
    }

    private void Header()
    {
        var header = new PLinearGradientBrush(new DPoint(0, 0), new DPoint(Page.Width, 0), Page.Parent.Style.ColorN.A,
            Page.Parent.Style.ColorN.D);

        // Drawn 50 wider than the page on both sides so the gradient covers the edges fully.
        Grafix.DrawRectangle(header, -50, 0, Page.Width + 100, Page.HeaderHeight);
        Grafix.DrawImage(Page.Parent.Style.Logo, Page.Width - 350, 25, 300);
    }

    private void Footer()
    {
        // Sizes the footer for four lines of FontSize + 7. With the default size 12, each line is
        // 19 and the footer is 76 high.
        var h = Style.FontSize + 7;
        Page.FooterHeight = h * 4;

        var y = Page.Height - Page.FooterHeight;

        var bottom = new PLinearGradientBrush(new DRectangle(0, 0, Page.Width, Page.Height),
            Page.Parent.Style.ColorN.A,
            Page.Parent.Style.ColorN.D);

        Grafix.DrawRectangle(bottom, -50, y, Page.Width + 100, Page.Height);
        HorizontalLine(y, Style.ColorN.C);

        var c = Page.Parent.Company;
        var brush = Style.ColorN.T;

        // Each TextLine returns the advanced y, and 7 more is added between lines.
        y = TextLine(y, $"Adres: {c.Street} - {c.ZipCode} - {c.City}", brush);
        y += 7;
        y = TextLine(y, $"Tel: {c.Phone} - Email: {c.Email} - Website: {c.WebSite}", brush);
        y += 7;
        TextLine(y, $"KvK: {c.RegistrationNumber} - BTW: {c.TaxNumber} - IBAN: {c.BankAccount}", brush);
    }

    /// <summary>
    /// Ignores the passed height and always paints a semi-transparent white area from y 120 down
    /// 190; only the top line follows y.
    /// </summary>
    internal override void InfoBlock(double y, double height)
    {
        var bg = PSolidBrush.White(200);
        Grafix.DrawRectangle(bg, 0, 120, Page.Width, 190);
        HorizontalLine(y, Style.ColorN.C);
    }


    public override void NextHeader(Invoice invoice)
    {
        var height = Page.HeaderHeight;
        var h = 50;
        var bg = PSolidBrush.White(255);
        // Paints opaque white from 50 below the header, down 500, before the base header draws on
        // top.
        Grafix.DrawRectangle(bg, 0, height + h, Page.Width, 500);

        base.NextHeader(invoice);
    }

    /// <summary>
    /// Uses a 190-high block holding a 40-point title, the recipient's address on the right and the
    /// invoice details on the left. The header grows by 190 and then by a 10 gap, the same pattern
    /// NextHeader uses.
    /// </summary>
    public override void FirstHeader(Invoice invoice)
    {
        var lang = Page.Parent.TemplateLanguage;

        var height = Page.HeaderHeight;
        var h = 190;
        InfoBlock(height, h);

        var font = Style.GetFont(40);
        var brush = Style.GetBrush();
        Grafix.DrawString(Translation.Invoice(lang), font, brush, 30, height + Style.FontSize);

        var to = Page.Parent.Relation;
        var fs = Style.FontSize + 5;

        new PropertyValueListBox
        {
            Style = Style,
            X = Page.Width - 400,
            VerticalPosition = height + 70,
            PropertyFont = Style.GetFont(PFontStyle.Bold),
            Tab = 40,
            Items =
            {
                { Translation.To(Page.Parent.TemplateLanguage) + ":", to.Name },
                { string.Empty, to.Salutation },
                { string.Empty, to.Street },
                { string.Empty, to.ZipCode + "  " + to.City }
            }
        }.Paint(Grafix);

        new PropertyValueListBox
        {
            Style = Style,
            X = 30,
            VerticalPosition = height + 70,
            Tab = 110,
            Colon = true,
            PropertyFont = Style.GetFont(PFontStyle.Bold),
            Items =
            {
                { Translation.InvoiceNumber(lang), invoice.Number },
                { Translation.InvoiceDate(lang), Translation.Format(lang, invoice.Date) },
                { Translation.ExpirationDate(lang), Translation.Format(lang, invoice.Date.AddDays(to.TermOfPayment)) },
                { Translation.Reference(lang), invoice.Reference },
                fs,
                { Translation.Description(lang), invoice.Name }
            }
        }.Paint(Grafix);

        Page.HeaderHeight += h;
        HorizontalLine(Page.HeaderHeight);
        base.FirstHeader(invoice);
        DrawLines();
        Page.HeaderHeight += 10;
    }
}
