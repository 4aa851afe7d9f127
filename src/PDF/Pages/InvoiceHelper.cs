/*
 * Turns the document's invoice lines into an InvoiceTable. A header row sets the column widths and
 * formats. Each line then yields a group of rows (a priced row, an optional mileage row, optional
 * memo rows and spacers) whose cells copy those column settings. While building, it sums the net
 * total, the VAT total and the VAT per rate. The VAT column appears in both the header and the
 * rows only when the company uses tax, so each priced row has as many cells as the header.
 */
using ValraLin.NetCore.Extensions;
using ValraLin.PDF.Core;
using ValraLin.PDF.Layout;
using ValraLin.PDF.Models;

namespace ValraLin.PDF.Pages;

internal class InvoiceHelper
{
    public InvoiceHelper(InvoiceDocument document)
    {
        InvoiceDocument = document;
        Invoice = InvoiceDocument.Data;
    }

    public InvoiceDocument InvoiceDocument { get; }
    public Invoice Invoice { get; }

    /// <summary>
    /// Builds a fresh table on each call, so its totals and VAT sums start empty.
    /// </summary>
    public InvoiceTable FillTable(DRectangle contentRect)
    {
        InvoiceTable invoiceTable = new() { ContentRect = contentRect };
        FillRows(invoiceTable);
        return invoiceTable;
    }

    private void FillHeader(InvoiceTable table)
    {
        Row row = new(RowType.Invoice, 25);
        List<Cell> cells = row.Cells;
        PStringFormat right = PStringFormats.TopRight;
        cells.Add(NewHeaderCell("Omschrijving"));
        cells.Add(NewHeaderCell("Aantal", 90.0, right));
        cells.Add(NewHeaderCell("Stukprijs", 90.0, right));
        if (InvoiceDocument.Company.UseTax)
        {
            cells.Add(NewHeaderCell("BTW", 90.0, right));
        }

        cells.Add(NewHeaderCell("Bedrag", 120.0, right));
        // The description column takes the remaining width; its own width is still 0 in the sum.
        // For a 565-wide table with tax, 565 - (90+90+90+120) gives 175; without tax it gives 265.
        cells[0].Width = table.ContentRect.Width - cells.Sum(item => item.Width);
        table.Header.Rows.Add(row);
    }

    private void FillRows(InvoiceTable table)
    {
        FillHeader(table);
        // If any line's day differs from the invoice day, every line with a set date gets its date
        // in yyyy-MM-dd form before its name; otherwise no line shows a date.
        var flag = InvoiceDocument.Lines.Count(x => x.Date.Date != Invoice.Date.Date) > 0;
        Row headerRow = table.Header.Rows[0];
        table.Total = 0.0;
        table.VatTotal = 0.0;
        foreach (InvoiceRecord line in InvoiceDocument.Lines)
        {
            if (line.VatPercentage > 0)
            {
                var vatTotal = (double)line.TotalVat;
                table.VatTotal += vatTotal;
                // Rates accumulate per key: two 21 percent lines with VAT of 10.50 and 5.25 leave
                // 15.75 under 21.
                if (table.VatDictionary.ContainsKey(line.VatPercentage))
                {
                    table.VatDictionary[line.VatPercentage] += vatTotal;
                }
                else
                {
                    table.VatDictionary.Add(line.VatPercentage, vatTotal);
                }
            }

            // A line with Amount zero or less still counts in Total and in the VAT sums, but it
            // gets no priced row.
            table.Total += (double)line.TotalMoney;
            TableRow tableRow = new();
            if (line.Amount > 0m)
            {
                Row row = new(RowType.Invoice, 20.0);
                if (flag && (line.Date != DateTime.MinValue))
                {
                    AddNewTableCell(row, headerRow, $"{line.Date:yyyy-MM-dd} : {line.Name}", CellType.Text);
                }
                else
                {
                    AddNewTableCell(row, headerRow, line.Name, CellType.Text);
                }

                AddNewTableCell(row, headerRow, Toon.Aantal(line.Amount), CellType.Number);
                AddNewTableCell(row, headerRow, Toon.Bedrag(line.Money), CellType.Money);
                if (InvoiceDocument.Company.UseTax)
                {
                    AddNewTableCell(row, headerRow, Toon.Percentage(line.VatPercentage), CellType.Number);
                }

                AddNewTableCell(row, headerRow, Toon.Bedrag(line.TotalMoney), CellType.Money);
                row.Color.Text = PColor.Black;
                tableRow.Rows.Add(row);
            }

            // Mileage is charged at a fixed 0.19 per kilometre, e.g. 120 km gives 22.80, at the
            // line's VAT rate, and counts in table.Total and the VAT totals.
            if (Invoice.ChargeKilometers && (line.Kilometers > 0f))
            {
                var kilometerMoney = line.Kilometers * 0.19;
                table.Total += kilometerMoney;
                if (line.VatPercentage > 0)
                {
                    var kilometerVat = kilometerMoney * line.VatPercentage / 100;
                    table.VatTotal += kilometerVat;
                    // The key exists here because the VAT branch above added this rate for the
                    // same line.
                    table.VatDictionary[line.VatPercentage] += kilometerVat;
                }

                Row row2 = new(RowType.Kilometers, 20.0);
                AddNewTableCell(row2, headerRow, "Kilometers");
                AddNewTableCell(row2, headerRow, Toon.Aantal(line.Kilometers), CellType.Number);
                AddNewTableCell(row2, headerRow, Toon.Bedrag(0.19), CellType.Money);
                if (InvoiceDocument.Company.UseTax)
                {
                    AddNewTableCell(row2, headerRow, Toon.Percentage(line.VatPercentage), CellType.Number);
                }

                AddNewTableCell(row2, headerRow, Toon.Bedrag(kilometerMoney), CellType.Money);
                tableRow.Rows.Add(row2);
            }

            // Each newline-separated part of the description becomes an Info row 12 high, drawn in
            // the italic info font, after a 4-high spacer.
            if (!string.IsNullOrWhiteSpace(line.Description))
            {
                Row row3 = new(RowType.Empty, 4.0);
                AddNewTableCell(row3, string.Empty);
                tableRow.Rows.Add(row3);
                var array = line.Description.Split('\n');
                foreach (var text in array)
                {
                    // The nested initializer sets Text on the row's existing DColor rather than
                    // replacing it.
                    Row row4 = new(RowType.Memo, 12.0) { Color = { Text = InvoiceDocument.Style.ColorN.T } };
                    AddNewTableCell(row4, headerRow, text.OnlyAscii(), CellType.Info);
                    tableRow.Rows.Add(row4);
                }
            }

            // A group with no rows is dropped; any other group ends with a 4-high spacer.
            if (tableRow.Rows.Count != 0)
            {
                Row row5 = new(RowType.Empty, 4.0);
                AddNewTableCell(row5, string.Empty);
                tableRow.Rows.Add(row5);
                table.Rows.Add(tableRow);
            }
        }
    }

    /// <summary>
    /// Builds a cell with no column settings, used for single-cell spacer rows.
    /// </summary>
    private static void AddNewTableCell(Row currentRow, string text,
        CellType type = CellType.Text)
    {
        Cell cell = new()
        {
            Text = text, Type = type
        };
        currentRow.Cells.Add(cell);
    }

    /// <summary>
    /// Takes its column settings from the header cell at the row's current cell count. Cells must
    /// therefore be added in header column order, and a row can hold no more cells than the header.
    /// </summary>
    private static void AddNewTableCell(Row currentRow, Row headerRow, string text,
        CellType type = CellType.Text)
    {
        Cell cell = headerRow.Cells[currentRow.Cells.Count];
        Cell cell2 = new()
        {
            Text = text,
            Type = type,
            Width = cell.Width,
            StringFormat = cell.StringFormat,
            MarginLeft = cell.MarginLeft,
            MarginRight = cell.MarginRight
        };
        currentRow.Cells.Add(cell2);
    }

    /// <summary>
    /// Header cells default to width 0, which the description column later replaces, and to
    /// top-left format, with a margin of 5 on each side.
    /// </summary>
    private static Cell NewHeaderCell(string text, double width = 0.0, PStringFormat format = null)
    {
        format ??= PStringFormats.TopLeft;

        return new Cell
        {
            Text = text,
            Width = width,
            StringFormat = format,
            MarginLeft = 5,
            MarginRight = 5,
            Type = CellType.Header
        };
    }
}
