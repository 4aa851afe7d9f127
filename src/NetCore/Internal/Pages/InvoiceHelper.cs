/*
 * Turns an InvoiceDocument into an InvoiceTable that is ready to draw. FillHeader builds one
 * header row of columns, with a VAT column only when the company uses tax. FillRows then adds a
 * block of rows for each invoice line, made up of an amount row, a kilometer row and memo rows,
 * and adds up the totals and the VAT per percentage. Each data cell copies its width, format and
 * margins from the header cell in the same position, so cells must be added in header order.
 */
using System;
using ValraLin.NetCore.Extensions;
using ValraLin.NetCore.Internal.Layout;
using ValraLin.NetCore.PDF.Core;
using System.Linq;
using ValraLin.NetCore.PDF.Models;

namespace ValraLin.NetCore.Internal.Pages;

internal class InvoiceHelper
{
    public InvoiceHelper(InvoiceDocument document)
    {
        InvoiceDocument = document;
    }

    public InvoiceDocument InvoiceDocument { get; }

    public InvoiceTable FillTable(DRectangle contentRect)
    {
        var table = new InvoiceTable {ContentRect = contentRect};
        FillRows(table);
        return table;
    }

    private void FillHeader(Table table)
    {
        var header = new Row(RowType.Invoice, 25);
        var list = header.Cells;
        var right = PStringFormats.TopRight;
        list.Add(NewHeaderCell("Omschrijving"));
        list.Add(NewHeaderCell("Aantal", 90, right));
        list.Add(NewHeaderCell("Stukprijs", 90, right));
        if (InvoiceDocument.Company.UseTax)
        {
            list.Add(NewHeaderCell("BTW", 90, right));
        }

        list.Add(NewHeaderCell("Bedrag", 120, right));
        // The description column takes the width left over. list[0] is still 0 when summed, so a
        // 500-wide area with tax gives 500 - 390 = 110, and without tax 500 - 300 = 200.
        list[0].Width = table.ContentRect.Width - list.Sum(item => item.Width);

        table.Header.Rows.Add(header);
    }

    private void FillRows(InvoiceTable table)
    {
        FillHeader(table);

        // If any line's date differs from the invoice date, every dated amount row is prefixed
        // with its date.
        var hasTrailer = InvoiceDocument.Lines.Count(x => x.Date.Date != InvoiceDocument.MetaData.Date.Date) > 0;
        var headerRow = table.Header.Rows[0];

        table.Total = 0;
        table.VatTotal = 0;

        foreach (var invoiceTerm in InvoiceDocument.Lines)
        {
            // Lines with VAT add their VAT to the total and to the entry for their percentage, so
            // two 21% lines of 10 and 5 give one entry of 15.
            if (invoiceTerm.VatPercentage != 0)
            {
                var vatDouble = (double) invoiceTerm.TotalVat;
                table.VatTotal += vatDouble;

                if (table.VatDictionary.ContainsKey(invoiceTerm.VatPercentage))
                {
                    table.VatDictionary[invoiceTerm.VatPercentage] += vatDouble;
                }
                else
                {
                    table.VatDictionary.Add(invoiceTerm.VatPercentage, vatDouble);
                }
            }

            // The grand total takes TotalMoney here and adds the kilometer cost on its own below.
            var todayDouble = (double) invoiceTerm.TotalMoney;
            table.Total += todayDouble;
            var subRow = new TableRow();
            // A line with a zero amount gets no amount row, but it can still show kilometers or a
            // description.
            if (invoiceTerm.Amount != 0)
            {
                var row1 = new Row(RowType.Invoice, 20);
                if (hasTrailer && invoiceTerm.Date != DateTime.MinValue)
                {
                    AddNewTableCell(row1, headerRow,
                        $"{invoiceTerm.Date:yyyy-MM-dd} : {invoiceTerm.Name}");
                }
                else
                {
                    AddNewTableCell(row1, headerRow, invoiceTerm.Name);
                }

                AddNewTableCell(row1, headerRow, Toon.Aantal(invoiceTerm.Amount), CellType.Number);
                AddNewTableCell(row1, headerRow, Toon.Bedrag(invoiceTerm.Money, true), CellType.Money);
                if (InvoiceDocument.Company.UseTax)
                    AddNewTableCell(row1, headerRow, Toon.Percentage(invoiceTerm.VatPercentage), CellType.Number);
                AddNewTableCell(row1, headerRow, Toon.Bedrag(invoiceTerm.TotalMoney, true), CellType.Money);
                // Amount rows always use black text; other rows get their text color from the
                // table color passed at draw time.
                row1.Color.Text = PColor.Black;
                subRow.Rows.Add(row1);
            }

            if (invoiceTerm.KilometerPrice != 0 && invoiceTerm.Kilometers != 0)
            {
                var row1 = new Row(RowType.Kilometers, 20);
                AddNewTableCell(row1, headerRow, "Kilometers");
                AddNewTableCell(row1, headerRow, Toon.Aantal(invoiceTerm.Kilometers), CellType.Number);
                AddNewTableCell(row1, headerRow, Toon.Bedrag(invoiceTerm.KilometerPrice, true), CellType.Money);
                // The empty VAT cell keeps the Bedrag value in the last column.
                if (InvoiceDocument.Company.UseTax)
                    AddNewTableCell(row1, headerRow, string.Empty, CellType.Number);
                AddNewTableCell(row1, headerRow,
                    Toon.Bedrag(invoiceTerm.Kilometers * invoiceTerm.KilometerPrice, true),
                    CellType.Money);
                subRow.Rows.Add(row1);
                table.Total += (double) (invoiceTerm.KilometerPrice * invoiceTerm.Kilometers);
            }

            if (!string.IsNullOrWhiteSpace(invoiceTerm.Description))
            {
                // A 4-high spacer separates the amount rows from the memo lines.
                var empty1 = new Row(RowType.Empty, 4);
                AddNewTableCell(empty1, "", CellType.Text);
                subRow.Rows.Add(empty1);
                // Each line of the description becomes its own memo row, passed through OnlyAscii
                // and drawn in the Info font.
                var lines = invoiceTerm.Description.Split('\n');
                foreach (var line in lines)
                {
                    var row2 = new Row(RowType.Memo, 12);
                    row2.Color.Text = InvoiceDocument.Style.ColorN.T;
                    AddNewTableCell(row2, headerRow, line.OnlyAscii(), CellType.Info);
                    subRow.Rows.Add(row2);
                }
            }

            // A line that produced no rows adds no block, not even the closing spacer.
            if (subRow.Rows.Count == 0)
                continue;
            var empty = new Row(RowType.Empty, 4);
            AddNewTableCell(empty, "", CellType.Text);
            subRow.Rows.Add(empty);
            table.Rows.Add(subRow);
        }
    }

    /// <summary>
    /// Makes a spacer cell with no width or format from the header.
    /// </summary>
    private static void AddNewTableCell(Row currentRow, string text, CellType type = CellType.Text)
    {
        var cell = new Cell {Text = text, Type = type};
        currentRow.Cells.Add(cell);
    }

    private static void AddNewTableCell(Row currentRow, Row headerRow, string text, CellType type = CellType.Text)
    {
        // The header cell is the one at the index of the next free cell, so a row with more cells
        // than the header has would read past the end of the header's cell list.
        var cell = headerRow.Cells[currentRow.Cells.Count];
        var newCell = new Cell
        {
            Text = text, Type = type, Width = cell.Width, StringFormat = cell.StringFormat,
            MarginLeft = cell.MarginLeft, MarginRight = cell.MarginRight
        };
        currentRow.Cells.Add(newCell);
    }

    /// <summary>
    /// Header cells default to top-left text with 5-unit margins on each side; a width of 0 is
    /// later replaced for the first column.
    /// </summary>
    private static Cell NewHeaderCell(string text, double width = 0, PStringFormat? format = null)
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
