/*
 * Draws the shared parts of an invoice page onto the page's graphics: header info bands, paged
 * table rows, the totals block, centred text lines, full-width rules and a rotated watermark.
 * Subclasses fill in Background, FirstHeader and DrawLines. The header methods here call the
 * virtual InfoBlock and DrawLines, so overrides take effect inside them. The page's HeaderHeight
 * and FooterHeight are shared layout state: headers advance HeaderHeight, and the table and totals
 * measure free space against both. Table reports what is still unprinted, so it can be called once
 * per new page until it returns -1.
 */
namespace ValraLin.NetCore.PDF.Styling
{
    using System;
    using System.Linq;
    using ValraLin.NetCore.Internal.Components;
    using ValraLin.NetCore.Internal.Layout;
    using ValraLin.NetCore.PDF.Core;
    using ValraLin.NetCore.PDF.Core.Brushes;
    using ValraLin.NetCore.PDF.Core.Dictionaries;
    using ValraLin.NetCore.PDF.Core.Enums;
    using ValraLin.NetCore.PDF.Models;
    using ValraLin.NetCore.PDF.Pages;
    using ValraLin.NetCore.PDF.Templating.Models;

    internal class BasePagePainter
    {
        #region Construction

        public BasePagePainter(BasePage page)
        {
            Page = page;
            // Each painter works on its own DocumentStyle instance from Duplicate, so setting
            // properties through the painter's Style does not change the document's style object.
            Style = page.Parent.Style.Duplicate();
            Grafix = PGraphics.FromPdfPage(page);
        }

        #endregion

        #region Properties

        public BasePage Page { get; }

        public DocumentStyle Style { get; }

        public PGraphics Grafix { get; }

        /// <summary>
        /// Set only by Draw_Totaal once the totals block is drawn; Table turns it into the -1
        /// result.
        /// </summary>
        public bool TotalsWritten { get; set; }

        #endregion

        #region Methods

        public virtual void Background()
        { }

        public virtual void FirstHeader(Invoice invoice)
        { }

        public virtual void HorizontalLine(double y) => HorizontalLine(y, Style.ColorN.C);

        /// <summary>
        /// Header for follow-up pages: a 50-high info band with the invoice number and date at the
        /// current HeaderHeight, after which HeaderHeight moves past the band. For example,
        /// HeaderHeight 120 puts the band at 120 to 170 and the rule at 170, and leaves
        /// HeaderHeight at 180.
        /// </summary>
        public virtual void NextHeader(Invoice invoice)
        {
            double y = Page.HeaderHeight;
            const int infoheight = 50;
            InfoBlock(y, infoheight);

            // ReSharper disable once ExceptionNotDocumented
            _ = Page.Parent.TemplateLanguage;
            
            var listBox = new PropertyValueListBox
            {
                Style = Style,
                X = 30,
                VerticalPosition = y + 10,
                Tab = 110,
                Colon = true,
                PropertyFont = Style.GetFont(PFontStyle.Bold),
                Items = { 
                    {Translation.InvoiceNumber(), invoice.Number}
                    , {Translation.InvoiceDate(), Translation.Format(invoice.Date)}
                }
            };
            listBox.Paint(Grafix);

            // HeaderHeight grows before the rule and DrawLines, so both are drawn below the band
            // and the side bars start from the new value.
            Page.HeaderHeight += infoheight;
            HorizontalLine(Page.HeaderHeight);
            DrawLines();

            // The extra 10 leaves a gap between the rule and whatever is next drawn from
            // HeaderHeight.
            Page.HeaderHeight += 10;
        }

        /// <summary>
        /// Fills the band from y down by height across the full page width with a diagonal gradient
        /// from white to F, then draws the top rule at y. The gradient end points are fixed and do
        /// not follow y or height.
        /// </summary>
        internal virtual void InfoBlock(double y, double height)
        {
            var gradientBrush = new PLinearGradientBrush(
                new DPoint(0.0, 0),
                new DPoint(Page.Width + 20, 300),
                PColor.White,
                Style.ColorN.F);

            // ReSharper disable once ExceptionNotDocumented
            Grafix.DrawRectangle(
                gradientBrush,
                0,
                y,
                Page.Width,
                height);

            // ReSharper disable once ExceptionNotDocumented
            HorizontalLine(y, Style.ColorN.C);
        }

        /// <summary>
        /// Prints as many unprinted rows as fit and reports the outcome. It returns a positive
        /// count of rows still waiting, 0 when all rows are printed but the totals block did not
        /// fit, or -1 once the totals are written. For example, with 30 rows of which 18 fit, it
        /// returns 12; a later call prints the rest and returns -1 if the totals fit.
        /// </summary>
        internal int Table(InvoiceTable table)
        {
            bool colorLine = true;
            table.Grafix = Grafix;
            table.Header.Color = Style.TableHeaderColor;
            // Row placement restarts at zero on every call, so the full table height is free again
            // for each new page.
            table.VerticalPosition = 0;

            int remaining = table.Rows.Count(x => !x.Printed);
            if (remaining > 0)
            {
                // The header row repeats at the top of every page that still has rows. When no
                // rows are left, no header is drawn and only the totals are attempted.
                Draw_TableRow(table.Header, table);

                foreach (TableRow tableRow in table.Rows.Where(x => !x.Printed))
                {
                    // Determine color for row
                    colorLine = !colorLine;

                    // The first row on each page gets TableRowOddColor, because colorLine flips
                    // from true before it is used. A row taller than the remaining space ends the
                    // page; since printing stops at the first row that does not fit, rows keep
                    // their order across pages.
                    if (tableRow.Height > table.ContentRect.Height - table.VerticalPosition)
                    {
                        break;
                    }

                    // A row's MaxHeight is capped at the page content height.
                    tableRow.MaxHeight = Page.ContentHeight;
                    tableRow.Color = colorLine ? Style.TableRowColor : Style.TableRowOddColor;
                    Draw_TableRow(tableRow, table);

                    // We are relying on the fact that table is a reference type
                    tableRow.Printed = true;
                }

                // The recount picks up the rows the break left unprinted, so they carry over to
                // the next call.
                remaining = table.Rows.Count(x => !x.Printed);
            }

            // This branch is also reached when every row was printed on an earlier call; the
            // totals are then tried alone on this page.
            if (remaining == 0)
            {
                Draw_Totaal(table);

                // When Draw_Totaal returns early because its block does not fit, TotalsWritten
                // stays unchanged, so the result is 0 and the totals are tried again on the next
                // call.
                return TotalsWritten ? -1 : 0;
            }

            return remaining;
        }

        public virtual PLinearGradientBrush DarkGradientBrush => new PLinearGradientBrush(
            new DRectangle(
                0, 0, Page.Width, Page.Height),
            Page.Parent.Style.ColorN.A,
            Page.Parent.Style.ColorN.C,
            PLinearGradientMode.BackwardDiagonal);

        /// <summary>
        /// Invoice and Kilometers rows are drawn as invoice rows, and Memo and Empty rows as text
        /// rows, all in the TableRow's colour; any other RowType is skipped.
        /// </summary>
        private void Draw_TableRow(TableRow tableRow, InvoiceTable table)
        {
            foreach (Row row in tableRow.Rows)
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
        /// Places the totals block against the bottom of the content area, just above the footer,
        /// but only if it fits below the rows already drawn. Its height is 80, plus 18 for each VAT
        /// rate and one more line when tax is used. With two rates that is 80 + 18 × 3 = 134.
        /// </summary>
        public void Draw_Totaal(InvoiceTable table)
        {
            const double btwregelsize = 18;
            double endtable = 80;
            if (Page.Parent.Company.UseTax)
            {
                endtable += btwregelsize * (table.VatDictionary.Count + 1);
            }

            if (endtable > table.ContentRect.Height - table.VerticalPosition)
            {
                // Returning here leaves TotalsWritten unchanged, which Table reports as 0.
                return;
            }

            const double xtotaalmax = 120;
            // Labels are right-aligned 120 left of the right margin and amounts 5 left of it,
            // which gives two columns.
            double xmaxtotaleninclbtw = Page.Width - Page.MarginRight - 120;
            double xmaxtotaal = Page.Width - Page.MarginRight - 5;
            double y = Page.Height - Page.FooterHeight - endtable;

            // The shaded panel runs from y down to 75 above the page bottom, inset 10 on each
            // side.
            Grafix.DrawRectangle(Style.GetBrush(Style.TableRowOddColor.Background), 10, y, Page.Width - 20, Page.Height - y - 75);
            HorizontalLine(y);

            y += 25;

            if (Page.Parent.Company.UseTax)
            {
                Grafix.DrawString("Totaal excl. BTW:", Style.GetFont(), Style.GetBrush(), xmaxtotaleninclbtw, y, PStringFormats.BottomRight);
                Grafix.DrawString(Toon.Bedrag(table.Total, true), Style.GetFont(), Style.GetBrush(), xmaxtotaal, y, PStringFormats.BottomRight);

                // VAT lines are ordered by rate, each 18 below the previous one.
                foreach (var k in table.VatDictionary.OrderBy(k => k.Key))
                {
                    y += btwregelsize;
                    Grafix.DrawString(Toon.Percentage(k.Key) + " BTW:", Style.GetFont(), Style.GetBrush(), xmaxtotaleninclbtw, y, PStringFormats.BottomRight);
                    Grafix.DrawString(Toon.Bedrag(k.Value, true), Style.GetFont(), Style.GetBrush(), xmaxtotaal, y, PStringFormats.BottomRight);
                }

                y += 5;
                // A rule 120 wide, ending at the right margin, separates the VAT lines from the
                // grand total.
                Grafix.DrawLine(new DPen(PColor.Black), Page.Width - Page.MarginRight - xtotaalmax, y, Page.Width - Page.MarginRight, y);
                y += btwregelsize;
                Grafix.DrawString("Totaal incl BTW:", Style.GetFont(), Style.GetBrush(), xmaxtotaleninclbtw, y, PStringFormats.BottomRight);
            }
            else
            {
                Grafix.DrawString("Totaal:", Style.GetFont(), Style.GetBrush(), xmaxtotaleninclbtw, y, PStringFormats.BottomRight);
            }

            // Both branches share this line: the amount, Total plus VatTotal, is printed on the
            // same line as the last label.
            Grafix.DrawString(Toon.Bedrag(table.Total + table.VatTotal, true), Style.GetFont(), Style.GetBrush(), xmaxtotaal, y, PStringFormats.BottomRight);
            y += btwregelsize;

            // The payment term comes from the document's relation and is given in days.
            string termOfPayment = $"Het totaalbedrag dient binnen {Page.Parent.Relation.TermOfPayment} dagen na factuurdatum te zijn bijgeschreven op onze bankrekening.";

            TextLine(y, termOfPayment, Style.ColorN.T);
            TotalsWritten = true;
            // The final rule marks the top of the footer.
            HorizontalLine(Page.Height - Page.FooterHeight);
        }

        /// <summary>
        /// Draws a filled bar across the full page width starting at y. Heights below 1, including
        /// zero and negative values, are raised to 1 so the rule stays visible.
        /// </summary>
        internal void HorizontalLine(double y, PColor color, double height = 1)
        {
            if (height < 1)
            {
                height = 1;
            }

            Grafix.DrawRectangle(Style.GetBrush(color), 0, y, Page.Width, height);
        }

        /// <summary>
        /// Schrijft tekst vanuit het midden van de paginalijn
        /// </summary>
        /// <returns>gebruikte regel hoogte</returns>
        internal double TextLine(double y, string text, PColor color)
        {
            // Text is centred on the page's horizontal midpoint. The method returns y advanced by
            // one font size, which is where the line was drawn, and callers chain that value as
            // their next start: with FontSize 12, y 700 draws at 712 and returns 712.
            double x = Page.Width / 2;
            PFont btwfont = Style.GetFont();
            PBrush black = Style.GetBrush(color);
            y += btwfont.Size;

            // ReSharper disable once ExceptionNotDocumented
            Grafix.DrawString(text, btwfont, black, x, y, PStringFormats.TopCenter);

            return y;
        }

        /// <summary>
        /// Draws the text once in colour C at alpha 64, rotated about the page centre by the angle
        /// of the page diagonal. Blank or whitespace text draws nothing.
        /// </summary>
        public void WaterMark(string text, double fontSize = 250)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            // Texts longer than 7 characters get a proportionally smaller font, scaled from 250
            // for 7 characters: 10 characters give 250 / 10 × 7 = 175.
            if (text.Length > 7)
            {
                fontSize = (250 / text.Length) * 7;
            }

            var font = new PFont("Arial", fontSize, PFontStyle.Bold);
            DSize size = Grafix.MeasureString(text, font);
            // Translating to the centre, rotating and translating back makes the rotation pivot on
            // the page centre rather than on the origin.
            Grafix.TranslateTransform(Page.Width / 2, Page.Height / 2);
            Grafix.RotateTransform(-(Math.Atan(Page.Height / Page.Width) * 180 / System.Math.PI));
            Grafix.TranslateTransform(-Page.Width / 2, -Page.Height / 2);
            PStringFormat format = PStringFormats.TopLeft;
            PColor haftTransparentWhite = PColor.FromArgb(64, (Style.ColorN.C));
            var brush = new PSolidBrush(haftTransparentWhite);
            // Centring uses the measured text size, so the middle of the text sits on the rotation
            // pivot.
            Grafix.DrawString(text, font, brush, new DPoint((Page.Width - size.Width) / 2, (Page.Height - size.Height) / 2), format);
        }
        #endregion
    }
}
