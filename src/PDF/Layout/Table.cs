/*
 * Draws rows onto Grafix, stacking them down from ContentRect's top through VerticalPosition.
 * DrawInvoiceRow aligns a row's cells to the header's columns, and DrawTextRow spans one cell
 * across the full width. Both pass cells to DrawText, which picks a font by cell type, fills the
 * background, draws an optional border and then the text. Colors fall back from cell to row to the
 * caller's pair, and only unset slots are filled.
 */
using ValraLin.PDF.Core;
using ValraLin.PDF.Core.Brushes;
using ValraLin.PDF.Core.Enums;

namespace ValraLin.PDF.Layout;

public class Table
{
    public Table()
    {
        Rows = [];

        ContentRect = new DRectangle();
        Header = new TableRow();
    }

    public DColor Color { get; set; } = new();

    public PGraphics Grafix { get; set; }

    public string FontName { get; set; } = "Arial";

    /// <summary>
    /// These fonts are built anew on each access from FontName, so a change to FontName affects
    /// later draws.
    /// </summary>
    private PFont MCellFont => new(FontName, 12);

    private PFont MHeaderFont => new(FontName, 12, PFontStyle.Bold);

    private PFont MInfoFont => new(FontName, 10, PFontStyle.Italic);

    public List<TableRow> Rows { get; }

    public double VerticalPosition { get; set; }

    public double BorderWidth { get; set; }

    public DRectangle ContentRect { get; set; }

    public TableRow Header { get; set; }

    public DPen Pen => new(PColor.Black, 0.5);

    /// <summary>
    /// Needs Header.Rows[0] and at least as many row cells as header cells; copies each column's x,
    /// width, margins and format onto the row's cell before drawing it.
    /// </summary>
    public bool DrawInvoiceRow(Row row, DColor color)
    {
        List<Cell> headerCells = Header.Rows[0].Cells;
        DPoint point = new(ContentRect.X, ContentRect.Y + VerticalPosition);
        var height = row.Height;
        for (var i = 0; i < headerCells.Count; i++)
        {
            Cell cell = headerCells[i];
            row.Color = row.Color.OverwriteEmptyValues(color);
            Cell cell2 = row.Cells[i];
            cell2.X = cell.X;
            cell2.Width = cell.Width;
            cell2.MarginLeft = cell.MarginLeft;
            cell2.MarginRight = cell.MarginRight;
            cell2.Height = row.Height;
            cell2.StringFormat = headerCells[i].StringFormat;
            cell2.Color = cell2.Color.OverwriteEmptyValues(row.Color);
            if (DrawText(cell2, point))
            {
                if (cell2.Height > row.Height)
                {
                    height = cell2.Height;
                }

                // Cells sit side by side because the point advances by each width; widths 175 and
                // 90 put the second cell at ContentRect.X + 175.
                point.X += cell2.Width;
                continue;
            }

            return false;
        }

        VerticalPosition += height;

        return true;
    }

    /// <summary>
    /// Draws only Cells[0], forced to the full content width with a 20-point left indent and
    /// centered-left format, whatever the cell held before.
    /// </summary>
    public bool DrawTextRow(Row row, DColor color)
    {
        DPoint point = new(ContentRect.X, ContentRect.Y + VerticalPosition);
        var height = row.Height;
        row.Color = row.Color.OverwriteEmptyValues(color);
        Cell cell = row.Cells[0];
        cell.X = 0;
        cell.MarginLeft = 20;
        cell.Width = ContentRect.Width;
        cell.Height = row.Height;
        cell.StringFormat = PStringFormats.CenterLeft;
        cell.Color = cell.Color.OverwriteEmptyValues(row.Color);
        if (!DrawText(cell, point))
        {
            return false;
        }

        if (cell.Height > row.Height)
        {
            height = cell.Height;
        }

        point.X += cell.Width;
        VerticalPosition += height;

        return true;
    }

    private bool DrawText(Cell cell, DPoint point)
    {
        switch (cell.Type)
        {
            case CellType.Header:
                cell.Font = MHeaderFont;
                break;
            case CellType.Info:
                cell.Font = MInfoFont;
                break;
            default:
                cell.Font = MCellFont;
                break;
        }

        PSolidBrush solidBrush = new(cell.Color.Text);
        DRectangle rectangle = new(cell.X + point.X, cell.Y + point.Y, cell.Width, cell.Height);
        if (!cell.Color.Background.Equals(PColor.Empty))
        {
            Grafix.DrawRectangle(new PSolidBrush(cell.Color.Background), rectangle);
        }

        if (BorderWidth > 0)
        {
            Grafix.DrawRectangle(Pen, rectangle);
        }

        if (string.IsNullOrWhiteSpace(cell.Text))
        {
            return true;
        }

        var x = cell.X;
        // For far alignment the anchor moves to the right inner edge: with X 0, width 90 and
        // margins of 5, x becomes 80 and the string is anchored at point.X + 85, which is 5 from
        // the right edge.
        if (cell.StringFormat.Alignment == PStringAlignment.Far)
        {
            x += cell.Width - cell.MarginLeft - cell.MarginRight;
        }

        Grafix.DrawString(cell.Text, cell.Font, solidBrush, point.X + x + cell.MarginLeft, point.Y + cell.Y + 4,
            cell.StringFormat);

        return true;
    }
}
