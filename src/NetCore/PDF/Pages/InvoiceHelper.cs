/*
 * Turns the invoice document's lines into an InvoiceTable. FillTable first builds one header row
 * whose cell widths fix the column layout. Each invoice line then becomes a group of rows: an
 * amount row, a mileage row and memo rows, each present only under its own condition, with a
 * spacer row closing the group. Each body cell copies width, alignment and margins from the header
 * cell at the same position. The same pass accumulates Total, VatTotal and the per-rate VAT sums.
 */
using System;
using System.Linq;
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Models;
using ValraLin.NetCore.Extensions;
using ValraLin.NetCore.Internal.Layout;

namespace ValraLin.NetCore.PDF.Pages
{
    internal class InvoiceHelper(InvoiceDocument document)
    {
        public InvoiceDocument InvoiceDocument{ get; } = document;
        public Invoice Invoice { get; } = document.Data;
        /// <summary>
        /// The header column widths are derived from contentRect, so pass the width the table will
        /// finally be drawn in.
        /// </summary>
        public InvoiceTable FillTable(DRectangle contentRect)
        {
            InvoiceTable table = new()
            {
                ContentRect = contentRect,
            };

            FillRows(table);

            return table;
        }

        /// <summary>
        /// Columns are description, quantity, unit price, VAT (only when the company uses tax) and
        /// amount. Company must be set, or the null-forgiving access throws.
        /// </summary>
        private void FillHeader(InvoiceTable table)
        {
            var headerRow = new Row(RowType.Invoice, 25.0);
            var cells = headerRow.Cells;

            PStringFormat right = PStringFormats.TopRight;

            cells.Add(NewHeaderCell("Omschrijving"));
            cells.Add(NewHeaderCell("Aantal", 90, right));
            cells.Add(NewHeaderCell("Stukprijs", 90, right));
            if (InvoiceDocument.Company!.UseTax)
            {
                cells.Add(NewHeaderCell("BTW", 90, right));
            }
            cells.Add(NewHeaderCell("Bedrag", 120, right));

            // The description column takes the width left over; its own width is still 0 inside
            // the sum. Example: content width 565 with tax on gives 565 − (90+90+90+120) = 175.
            cells[index: 0].Width = table.ContentRect.Width - cells.Sum(item => item.Width);

            table.Header.Rows.Add(headerRow);
        }

        private void FillRows(InvoiceTable table)
        {
            FillHeader(table);
            // Dates are compared by day only. If any line falls on a different day than the
            // invoice, lines with a real date get a "yyyy-MM-dd : " prefix.
            bool useDate = InvoiceDocument.Lines.Count(x => x.Date.Date != Invoice.Date.Date) > 0;
            var headerRow = table.Header.Rows[index: 0];
            table.Total = 0.0;
            table.VatTotal = 0.0;

            foreach (InvoiceRecord line in InvoiceDocument.Lines)
            {
                if (line.VatPercentage > 0)
                {
                    double lineVat = (double)line.TotalVat;
                    table.VatTotal += lineVat;
                    // VAT is grouped per rate. Example: two lines at the same rate with VAT 10 and
                    // 5 leave 15 under that key.
                    if (table.VatDictionary.ContainsKey(line.VatPercentage))
                    {
                        table.VatDictionary[line.VatPercentage] += lineVat;
                    }
                    else
                    {
                        table.VatDictionary.Add(line.VatPercentage, lineVat);
                    }
                }
                table.Total += (double)line.TotalMoney;

                TableRow tableRow = new TableRow();
                // A line with zero or negative amount gets no amount row, but its money still
                // counts toward Total above, and it can still produce mileage or memo rows.
                if (line.Amount > 0)
                {
                    
                    Row row1 = new Row(RowType.Invoice, 20.0);
                    if (useDate && line.Date != DateTime.MinValue)
                    {
                        AddNewTableCell(row1, headerRow, $"{line.Date:yyyy-MM-dd} : {line.Name}");
                    }
                    else
                    {
                        AddNewTableCell(row1, headerRow, line.Name);
                    }
                    AddNewTableCell(row1, headerRow, Toon.Aantal(line.Amount), CellType.Number);
                    AddNewTableCell(row1, headerRow, Toon.Bedrag(line.Money), CellType.Money);
                    if (InvoiceDocument.Company.UseTax)
                    {
                        AddNewTableCell(row1, headerRow, Toon.Percentage(line.VatPercentage), CellType.Number);
                    }
                    AddNewTableCell(row1, headerRow, Toon.Bedrag(line.TotalMoney), CellType.Money);
                    row1.Color.Text = PColor.Black;
                    tableRow.Rows.Add(row1);
                }

                if (Invoice.ChargeKilometers && line.Kilometers > 0)
                {
                    decimal kilometerMoney = line.Kilometers * 0.19m;
                    table.Total += (double)kilometerMoney;
                    if (line.VatPercentage > 0)
                    {
                        double kilometerVat = (double)(kilometerMoney * (line.VatPercentage / 100));
                        table.VatTotal += kilometerVat;
                        // The key is always present here, because the VAT block above already
                        // added this positive rate in the same iteration.
                        table.VatDictionary[line.VatPercentage] += kilometerVat;
                    }

                    Row row4 = new(RowType.Kilometers, 20.0);
                    AddNewTableCell(row4, headerRow, "Kilometers");
                    AddNewTableCell(row4, headerRow, Toon.Aantal(line.Kilometers), CellType.Number);
                    // Mileage uses a fixed rate of 0.19 per kilometer, e.g. 120 km gives 22.80;
                    // this amount is added to Total and, at the line's rate, to VatTotal.
                    AddNewTableCell(row4, headerRow, Toon.Bedrag(0.19), CellType.Money);
                    if (InvoiceDocument.Company.UseTax)
                    {
                        AddNewTableCell(row4, headerRow, Toon.Percentage(line.VatPercentage), CellType.Number);
                    }
                    AddNewTableCell(row4, headerRow, Toon.Bedrag(kilometerMoney), CellType.Money);
                    tableRow.Rows.Add(row4);
                }

                if (!string.IsNullOrWhiteSpace(line.Description))
                {
                    // This spacer cell is added without a header reference, so it keeps the Cell
                    // defaults for width and format.
                    Row row3 = new(RowType.Empty, 4.0);
                    AddNewTableCell(row3, "");
                    tableRow.Rows.Add(row3);

                    // Each newline-separated part becomes its own 12-high memo row in the style's
                    // text colour, filtered through OnlyAscii.
                    string[] array = line.Description.Split('\n');
                    foreach (string text in array)
                    {
                        Row row5 = new Row(RowType.Memo, 12.0);
                        row5.Color.Text = InvoiceDocument.Style!.ColorN.T;
                        AddNewTableCell(row5, headerRow, text.OnlyAscii(), CellType.Info);
                        tableRow.Rows.Add(row5);
                    }
                }

                // A line that produced no rows is left out of the table entirely, even though its
                // money was already added to the totals.
                if (tableRow.Rows.Count != 0)
                {
                    Row row6 = new(RowType.Empty, 4.0);
                    AddNewTableCell(row6, "");
                    tableRow.Rows.Add(row6);

                    table.Rows.Add(tableRow);
                }
            }
        }

        /// <summary>
        /// Builds a cell with no header template, used only for spacer rows.
        /// </summary>
        private static void AddNewTableCell(Row currentRow, string text, CellType type = CellType.Text)
        {
            Cell item = new Cell()
            {
                Text = text,
                Type = type,
            };
            currentRow.Cells.Add(item);
        }

        /// <summary>
        /// The column is chosen by how many cells the row already has. Calls must therefore follow
        /// the header's column order, including the conditional VAT column.
        /// </summary>
        private static void AddNewTableCell(Row currentRow, Row headerRow, string text, CellType type = CellType.Text)
        {
            Cell headerCell = headerRow.Cells[currentRow.Cells.Count];

            var newCell = new Cell()
            {
                Text = text,
                Type = type,
                Width = headerCell.Width,
                StringFormat = headerCell.StringFormat,
                MarginLeft = headerCell.MarginLeft,
                MarginRight = headerCell.MarginRight,
            };
            currentRow.Cells.Add(newCell);
        }

        /// <summary>
        /// A width of 0 marks the column that FillHeader later stretches. Every header cell gets
        /// 5-unit side margins, which body cells inherit.
        /// </summary>
        private static Cell NewHeaderCell(string text, double width = 0.0, PStringFormat? format = null)
        {
            format ??= PStringFormats.TopLeft;

            return new Cell()
            {
                Text = text,
                Width = width,
                StringFormat = format,
                MarginLeft = 5.0,
                MarginRight = 5.0,
                Type = CellType.Header
            };
        }
    }
}
