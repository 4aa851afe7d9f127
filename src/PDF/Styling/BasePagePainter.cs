/*
 * Paints the shared parts of an invoice page onto one page's graphics: header blocks, table rows,
 * the totals box, text lines and a watermark. Subclasses override the hooks Background,
 * FirstHeader, NextHeader, InfoBlock and DrawLines to add their own look. Table draws as many
 * unprinted rows as fit, marking each one Printed on the shared table. Once no rows remain it
 * tries Draw_Totaal, and TotalsWritten reports whether the totals fitted.
 */
using ValraLin.PDF.Components;
using ValraLin.PDF.Core;
using ValraLin.PDF.Core.Brushes;
using ValraLin.PDF.Core.Dictionaries;
using ValraLin.PDF.Core.Enums;
using ValraLin.PDF.Layout;
using ValraLin.PDF.Models;
using ValraLin.PDF.Pages;
using ValraLin.PDF.Templating.Models;

namespace ValraLin.PDF.Styling;

internal class BasePagePainter
{
    public BasePagePainter(BasePage page)
    {
        Page = page;
        // Works on a new DocumentStyle made by Duplicate instead of the document's own instance.
        Style = page.Parent.Style.Duplicate();
        Grafix = PGraphics.FromPdfPage(page);
    }

    public BasePage Page { get; }
    public DocumentStyle Style { get; }
    public PGraphics Grafix { get; }
    /// <summary>
    /// Set only by Draw_Totaal once the totals box is drawn; Table reads it to choose between
    /// returning -1 and 0.
    /// </summary>
    public bool TotalsWritten { get; set; }

    public virtual void Background()
    {
    }

    public virtual void FirstHeader(Invoice invoice)
    {
    }

    public virtual void HorizontalLine(double y)
    {
        HorizontalLine(y, Style.ColorN.C, 1);
    }

    /// <summary>
    /// Draws a 50-high info block just below the current header with the invoice number and date.
    /// The header then grows by 50, so DrawLines starts its side strips under the block, and a
    /// further 10 is added as a gap before the content.
    /// </summary>
    public virtual void NextHeader(Invoice invoice)
    {
        var height = Page.HeaderHeight;
        var h = 50;
        InfoBlock(height, h);
        var lang = Page.Parent.TemplateLanguage;

        new PropertyValueListBox
        {
            Style = Style,
            X = 30,
            VerticalPosition = height + 10,
            Tab = 110,
            Colon = true,
            PropertyFont = Style.GetFont(PFontStyle.Bold),
            Items =
            {
                { Translation.InvoiceNumber(lang), invoice.Number },
                { Translation.InvoiceDate(lang), Translation.Format(lang, invoice.Date) }
            }
        }.Paint(Grafix);

        Page.HeaderHeight += h;
        HorizontalLine(Page.HeaderHeight);
        DrawLines();
        Page.HeaderHeight += 10;
    }

    /// <summary>
    /// Fills the block with a gradient from white to colour F, then draws a top line at y.
    /// </summary>
    internal virtual void InfoBlock(double y, double height)
    {
        var bg = new PLinearGradientBrush(new DPoint(0, 0), new DPoint(Page.Width + 20, 300),
            PColor.White, Style.ColorN.F);
        Grafix.DrawRectangle(bg, 0, y, Page.Width, height);
        HorizontalLine(y, Style.ColorN.C);
    }

    /// <summary>
    /// Returns the number of rows still unprinted after this page. It returns 0 when every row is
    /// printed but the totals did not fit, and -1 when rows and totals are both done. Example: 12
    /// unprinted rows, 8 fit, so it returns 4.
    /// </summary>
    internal int Table(InvoiceTable table)
    {
        var alternate = true;
        table.Grafix = Grafix;
        table.Header.Color = Style.TableHeaderColor;
        // Each page starts placing rows at the top of the table's content rectangle.
        table.VerticalPosition = 0;
        var h = table.Rows.Count(x => !x.Printed);
        if (h > 0)
        {
            // The column header is drawn only when this page has rows left to print.
            Draw_TableRow(table.Header, table);
            foreach (var tableRow in table.Rows.Where(x => !x.Printed))
            {
                // Toggled before the fit check, so on every page the first row drawn gets
                // TableRowOddColor and the second TableRowColor.
                alternate = !alternate;
                // Stops at the first row that does not fit, so rows keep their order and no later,
                // shorter row jumps ahead onto this page.
                if (tableRow.Height > table.ContentRect.Height - table.VerticalPosition)
                {
                    break;
                }

                tableRow.MaxHeight = Page.ContentHeight;
                tableRow.Color = alternate ? Style.TableRowColor : Style.TableRowOddColor;
                Draw_TableRow(tableRow, table);
                tableRow.Printed = true;
            }

            h = table.Rows.Count(x => !x.Printed);
        }

        if (h == 0)
        {
            Draw_Totaal(table);
            return TotalsWritten ? -1 : 0;
        }

        return h;
    }

    public virtual PLinearGradientBrush DarkGradientBrush =>
        new(
            new DRectangle(0, 0, Page.Width, Page.Height),
            Page.Parent.Style.ColorN.A,
            Page.Parent.Style.ColorN.C
        );

    /// <summary>
    /// Invoice and Kilometers rows are drawn as invoice rows, Memo and Empty as text rows; any
    /// other row type draws nothing.
    /// </summary>
    private void Draw_TableRow(TableRow tableRow, InvoiceTable table)
    {
        foreach (var row in tableRow.Rows)
        {
            switch (row.Type)
            {
                case RowType.Invoice:
                    table.DrawInvoiceRow(row, tableRow.Color);
                    break;
                case RowType.Kilometers:
                    table.DrawInvoiceRow(row, tableRow.Color);
                    break;
                case RowType.Memo:
                    table.DrawTextRow(row, tableRow.Color);
                    break;
                case RowType.Empty:
                    table.DrawTextRow(row, tableRow.Color);
                    break;
            }
        }
    }

    public virtual void DrawLines()
    {
    }

    /// <summary>
    /// Needs 80 units of height, plus 18 for each VAT rate and one extra line when tax is used.
    /// Example: two rates give 80 + 3 * 18 = 134.
    /// </summary>
    public void Draw_Totaal(InvoiceTable table)
    {
        var tot = 80;
        if (Page.Parent.Company.UseTax)
        {
            tot += (table.VatDictionary.Count + 1) * 18;
        }

        // Leaves TotalsWritten unchanged when the box does not fit below the table, so Table
        // returns 0 and one more page is painted.
        if (tot > table.ContentRect.Height - table.VerticalPosition)
        {
            return;
        }

        var x1 = Page.Width - Page.MarginRight - 120;
        var x2 = Page.Width - Page.MarginRight - 5;
        // The box is anchored to the bottom, just above the footer, not directly under the last
        // row; Page.FooterHeight must already be set.
        var y = Page.Height - Page.FooterHeight - tot;

        Grafix.DrawRectangle(
            Style.GetBrush(Style.TableRowOddColor.Background),
            10,
            y,
            Page.Width - 20,
            Page.Height - y - 75);

        HorizontalLine(y, Style.ColorN.C, 1);

        // Labels are drawn right-aligned at x1 and amounts right-aligned at x2, both with their
        // bottom edge on y.
        y += 25;

        if (Page.Parent.Company.UseTax)
        {
            Grafix.DrawString(
                "Totaal excl. BTW:",
                Style.GetFont(),
                Style.GetBrush(),
                x1,
                y,
                PStringFormats.BottomRight);

            Grafix.DrawString(
                Toon.Bedrag(table.Total, true),
                Style.GetFont(),
                Style.GetBrush(),
                x2,
                y,
                PStringFormats.BottomRight);

            // Shows VAT rates in ascending order, one 18-high line each.
            foreach (var percentage in table.VatDictionary.OrderBy(k => k.Key))
            {
                y += 18;

                Grafix.DrawString(
                    Toon.Percentage(percentage.Key) + " BTW:",
                    Style.GetFont(),
                    Style.GetBrush(),
                    x1,
                    y,
                    PStringFormats.BottomRight);

                Grafix.DrawString(
                    Toon.Bedrag(percentage.Value, true),
                    Style.GetFont(),
                    Style.GetBrush(),
                    x2,
                    y,
                    PStringFormats.BottomRight);
            }

            y += 5;

            Grafix.DrawLine(
                new DPen(PColor.Black),
                Page.Width - Page.MarginRight - 120,
                y,
                Page.Width - Page.MarginRight,
                y);

            y += 18;

            Grafix.DrawString(
                "Totaal incl BTW:",
                Style.GetFont(),
                Style.GetBrush(),
                x1,
                y,
                PStringFormats.BottomRight);
        }
        else
        {
            Grafix.DrawString(
                "Totaal:",
                Style.GetFont(),
                Style.GetBrush(),
                x1,
                y,
                PStringFormats.BottomRight);
        }

        // Both branches show Total + VatTotal as the final amount.
        Grafix.DrawString(
            Toon.Bedrag(table.Total + table.VatTotal, true),
            Style.GetFont(),
            Style.GetBrush(),
            x2,
            y,
            PStringFormats.BottomRight);

        y += 18;
        var text =
            $"Het totaalbedrag dient binnen {Page.Parent.Relation.TermOfPayment} dagen na factuurdatum te zijn bijgeschreven op onze bankrekening.";
        TextLine(y, text, Style.ColorN.T);
        TotalsWritten = true;

        HorizontalLine(Page.Height - Page.FooterHeight, Style.ColorN.C);
    }

    internal void HorizontalLine(double y, PColor color, double height = 1)
    {
        // Heights below 1 are raised to 1 so the line stays visible.
        if (height < 1)
        {
            height = 1;
        }

        Grafix.DrawRectangle(Style.GetBrush(color), 0, y, Page.Width, height);
    }

    /// <summary>
    /// Moves y down by the font size, draws the text centred on the page width, and returns the new
    /// y so callers can chain lines.
    /// </summary>
    internal double TextLine(double y, string text, PColor color)
    {
        var x = Page.Width / 2;
        var font = Style.GetFont();
        var brush = Style.GetBrush(color);
        y += font.Size;
        Grafix.DrawString(
            text,
            font,
            brush,
            x,
            y,
            PStringFormats.TopCenter);
        return y;
    }

    public void WaterMark(string? text, double fontSize = 250)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        // Longer texts get a smaller font, with integer division first. Example: 12 characters
        // give 250 / 12 = 20, times 7 = 140.
        if (text.Length > 7)
        {
            fontSize = (250 / text.Length) * 7;
        }

        var font = new PFont("Arial", fontSize, PFontStyle.Bold);
        var size = Grafix.MeasureString(text, font);
        // Rotates about the page centre by the angle of the page diagonal, so the text runs from
        // bottom-left towards top-right.
        Grafix.TranslateTransform(Page.Width / 2, Page.Height / 2);
        Grafix.RotateTransform(-Math.Atan((Page.Height) / Page.Width) * 180 / Math.PI);
        Grafix.TranslateTransform(-Page.Width / 2, -Page.Height / 2);
        var format = PStringFormats.TopLeft;
        // Alpha 64 makes the watermark translucent over the content.
        PBrush brush = new PSolidBrush(PColor.FromArgb(64, Style.ColorN.C));
        Grafix.DrawString(
            text,
            font,
            brush,
            new DPoint((Page.Width - size.Width) / 2, (Page.Height - size.Height) / 2),
            format);
    }
}
