/*
 * Holds the base drawing logic shared by the company painters. The document lays out a page
 * header, an address and info block, an invoice table split across pages, a totals block and a
 * watermark. Subclasses override the empty header, footer, metadata and line hooks. The table and
 * totals code read and change state on the page and table: HeaderHeight, VerticalPosition and each
 * row's Printed flag. That state lets successive pages continue where the previous one stopped.
 * TotalsWritten tells the caller whether another page is needed only for the totals.
 */
using System;
using System.Linq;
using ValraLin.NetCore.Internal.Components;
using ValraLin.NetCore.Internal.Layout;
using ValraLin.NetCore.Internal.Models;
using ValraLin.NetCore.Internal.Pages;
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.Brushes;
using ValraLin.NetCore.PDF.Core.Catalog;
using ValraLin.NetCore.PDF.Core.Enums;

namespace ValraLin.NetCore.Internal.Styling
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Blocker Bug", "S4210:Classes directly extending \"Attribute\" should be \"Sealed\"", Justification = "<Pending>")]
    internal class BasePagePainter
    {
        public BasePagePainter(BasePage page)
        {
            Page = page;
            Style = page.Parent.Style.Duplicate();
            Grafix = PGraphics.FromPdfPage(page);
        }

        public BasePage Page { get; }
        public DocumentStyle Style { get; }
        public PGraphics Grafix { get; }

        /// <summary>
        /// Set only by Draw_Totaal once the totals block fits. Table reads it to choose between -1
        /// (finished) and 0 (a page is still needed for the totals).
        /// </summary>
        public bool TotalsWritten { get; set; }

        /// <summary>
        /// Paints the header background first, then the footer background; the footer hook may set
        /// Page.FooterHeight.
        /// </summary>
        public virtual void Background()
        {
            BackgoundHeader();
            BackgoundFooter();
        }

        public virtual void BackgoundHeader()
        {
        }

        public virtual void BackgoundFooter()
        {
        }

        public virtual void FirstHeader()
        {
        }
        public virtual void NextHeader()
        {
        }

        public virtual void NextPageMetaData()
        {
        }

        public virtual void FirstPageMetaData()
        {
        }

        public virtual void HorizontalLine(double y)
        {
            HorizontalLine(y, Style.ColorN.C, 1);
        }

        /// <summary>
        /// Draws the recipient block 400 units from the page's right edge and 80 below the current
        /// header bottom. Only the first row carries the "Aan:" label; the remaining rows give the
        /// salutation, the street, and the zip code and city.
        /// </summary>
        internal virtual void Address()
        {
            var relation = Page.Parent.Relation;

            PropertyValueListBox adress = new()
            {
                Style = Style,
                X = Page.Width - 400,
                VerticalPosition = Page.HeaderHeight + 80,
                PropertyFont = Style.GetFont(PFontStyle.Bold),
                Tab = 40,
                Items =
                {
                    { InvoiceField.To + ":", relation.Name },
                    { string.Empty, relation.Salutation },
                    { string.Empty, relation.Street },
                    { string.Empty, relation.ZipCode + "  " + relation.City },
                }
            };
            adress.Paint(Grafix);
        }

        /// <summary>
        /// Fills a band of the given height starting at the current header bottom with a gradient
        /// that runs from white to ColorN.F, then rules a line at the band's top.
        /// </summary>
        internal virtual void InfoBlock(double height)
        {
            PLinearGradientBrush gradient = new(
                new(0, 0), new(Page.Width + 20, 300),
                PColor.White, Style.ColorN.F);
            Grafix.DrawRectangle(gradient, 0, Page.HeaderHeight, Page.Width, height);

            HorizontalLine(Page.HeaderHeight, Style.ColorN.C);
        }

        /// <summary>
        /// Prints unprinted rows from the top of the table's ContentRect until the next row no
        /// longer fits, and marks each printed row. The column header is drawn only when rows
        /// remain. When no rows remain, it tries the totals block. It returns the count of rows
        /// still unprinted, 0 if rows are done but the totals did not fit, or -1 when all is
        /// written.
        /// </summary>
        internal int Table(InvoiceTable table)
        {
            var alt = true;
            table.Grafix = Grafix;
            table.Header.Color = Style.TableHeaderColor;
            table.VerticalPosition = 0;
            var nrRows = table.Rows.Count(x => x.Printed == false);
            if (nrRows > 0)
            {
                Draw_TableRow(table.Header, table);
                foreach (var row in table.Rows.Where(x => x.Printed == false))
                {
                    // Shading alternates per printed row; it is toggled before the fit check, so a
                    // row that breaks the loop still flips it.
                    alt = !alt;
                    // Example: with 400 units of height left and a row of 420, the loop stops and
                    // that row waits for the next page.
                    if (row.Height > (table.ContentRect.Height - table.VerticalPosition))
                    {
                        break;
                    }

                    row.MaxHeight = Page.ContentHeight;
                    row.Color = alt ? Style.TableRowColor : Style.TableRowOddColor;
                    Draw_TableRow(row, table);
                    row.Printed = true;
                }
                nrRows = table.Rows.Count(x => x.Printed == false);
            }
            if (nrRows == 0)
            {
                Draw_Totaal(table);
                return TotalsWritten ? -1 : 0;
            }
            return nrRows;
        }

        /// <summary>
        /// Each table row may hold several sub-rows; invoice and kilometer lines use the invoice
        /// layout, memo and empty lines the text layout, and other types draw nothing.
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
        /// Draws the totals block anchored to the bottom of the content area, just above the
        /// footer. The block needs 80 units, plus 18 for each VAT rate and one more for the incl.
        /// VAT line when tax is used. Example: two rates give 80 + 54 = 134. If that does not fit
        /// below the last printed row, it returns without setting TotalsWritten.
        /// </summary>
        public void Draw_Totaal(InvoiceTable table)
        {
            var height = 80;
            if (Page.Parent.Company.UseTax)
            {
                height += (18 * (table.VatDictionary.Count + 1));
            }
            if (height > (table.ContentRect.Height - table.VerticalPosition))
            {
                return;
            }

            var columnPosText = Page.Width - Page.MarginRight - 120;
            var columnPosVal = Page.Width - Page.MarginRight - 5;
            var verticalLinePosition = (Page.Height - Page.FooterHeight) - height;

            // The shaded backdrop runs from the block's top down to 75 above the page bottom, 10
            // in from each side.
            Grafix.DrawRectangle(Style.GetBrush(Style.TableRowOddColor.Background), 10, verticalLinePosition, Page.Width - 20, (Page.Height - verticalLinePosition - 75));
            HorizontalLine(verticalLinePosition, Style.ColorN.C);
            verticalLinePosition += 25;
            if (Page.Parent.Company.UseTax)
            {
                Grafix.DrawString("Totaal excl. BTW:", Style.GetFont(), Style.GetBrush(), columnPosText, verticalLinePosition, PStringFormats.BottomRight);
                Grafix.DrawString(Layout.Toon.Bedrag(table.Total), Style.GetFont(), Style.GetBrush(), columnPosVal, verticalLinePosition, PStringFormats.BottomRight);
                // Rates are listed in ascending percentage order, one line of 18 units each, and
                // the block height was reserved for exactly these lines.
                foreach (var kv in table.VatDictionary.OrderBy(k => k.Key))
                {
                    verticalLinePosition += 18;
                    Grafix.DrawString(Layout.Toon.Percentage(kv.Key) + " BTW:", Style.GetFont(), Style.GetBrush(), columnPosText, verticalLinePosition, PStringFormats.BottomRight);
                    Grafix.DrawString(Layout.Toon.Bedrag(kv.Value), Style.GetFont(), Style.GetBrush(), columnPosVal, verticalLinePosition, PStringFormats.BottomRight);
                }
                verticalLinePosition += 5;
                Grafix.DrawLine(new(PColor.Black), Page.Width - Page.MarginRight - 120, verticalLinePosition, Page.Width - Page.MarginRight, verticalLinePosition);
                verticalLinePosition += 18;
                Grafix.DrawString("Totaal incl BTW:", Style.GetFont(), Style.GetBrush(), columnPosText, verticalLinePosition, PStringFormats.BottomRight);
            }
            else
            {
                Grafix.DrawString("Totaal:", Style.GetFont(), Style.GetBrush(), columnPosText, verticalLinePosition, PStringFormats.BottomRight);
            }
            // With tax, this amount sits under the rule as the incl. VAT total. Without tax, it
            // sits beside "Totaal:". In both cases it is Total plus VatTotal.
            Grafix.DrawString(Layout.Toon.Bedrag(table.Total + table.VatTotal), Style.GetFont(), Style.GetBrush(), columnPosVal, verticalLinePosition, PStringFormats.BottomRight);

            verticalLinePosition += 18;

            var textToPay = $"Het totaalbedrag dient binnen {Page.Parent.Relation.TermOfPayment} dagen na factuurdatum te zijn bijgeschreven op onze bankrekening.";
            // A negative total is treated as a refund and gets the refund wording instead of the
            // payment term from Relation.
            if (table.Total < 0)
            {
                textToPay = $"Het totaalbedrag zal binnen 14 dagen overgemaakt worden op uw bankrekening.";
            }
            TextLine(verticalLinePosition, textToPay, Style.ColorN.T);
            TotalsWritten = true;

            HorizontalLine(Page.Height - Page.FooterHeight, Style.ColorN.C);
        }

        /// <summary>
        /// Draws a filled rectangle across the full page width; heights below 1 are raised to 1 so
        /// the line stays visible.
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
        /// Moves y down by one font size, draws the text centred on the page's horizontal midpoint
        /// and returns the new y, so callers can chain lines.
        /// </summary>
        internal double TextLine(double y, string text, PColor color)
        {
            var pageWith = Page.Width / 2;
            var f = Style.GetFont();
            var s = Style.GetBrush(color);
            y = y + f.Size;
            Grafix.DrawString(text, f, s, pageWith, y, PStringFormats.TopCenter);
            return y;
        }

        /// <summary>
        /// Draws the document watermark once, semi-transparent (alpha 64), centred and turned by
        /// the angle of the page diagonal about the page centre. Blank or whitespace watermarks
        /// draw nothing. Up to 7 characters use size 250; longer ones shrink by integer math, e.g.
        /// 10 characters give 250 / 10 * 7 = 175.
        /// </summary>
        public void WaterMark()
        {
            if (string.IsNullOrWhiteSpace(Page.Parent.Watermark))
            {
                return;
            }

            var fontSize = 250;
            if (Page.Parent.Watermark.Length > 7)
            {
                fontSize = (250 / Page.Parent.Watermark.Length) * 7;
            }

            PFont font = new("Arial", fontSize, PFontStyle.Bold);
            var measure = Grafix.MeasureString(Page.Parent.Watermark, font);
            // The rotation is done around the page centre by translating there, rotating, and
            // translating back; the transform remains on Grafix after this call.
            Grafix.TranslateTransform(Page.Width / 2, Page.Height / 2);
            Grafix.RotateTransform(-System.Math.Atan(Page.Height / Page.Width) * 180 / System.Math.PI);
            Grafix.TranslateTransform(-Page.Width / 2, -Page.Height / 2);
            var format = PStringFormats.TopLeft;
            var brush = new PSolidBrush(PColor.FromArgb(64, Style.ColorN.C));
            Grafix.DrawString(Page.Parent.Watermark, font, brush,
                new((Page.Width - measure.Width) / 2, (Page.Height - measure.Height) / 2), format);
        }
    }
}
