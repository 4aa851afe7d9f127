/*
 * Draws table rows onto Grafix from top to bottom, with VerticalPosition as a shared cursor that
 * each successful row draw moves down. Invoice rows take their column positions, widths, margins
 * and formats from the first header row, while text rows span the whole content width. Both pass
 * each cell to DrawText, which picks the font from the cell type, fills the background, draws an
 * optional border and then the text. Grafix must be set before any draw call.
 */
using System.Collections.Generic;
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.Brushes;
using ValraLin.NetCore.PDF.Core.Enums;

namespace ValraLin.NetCore.Internal.Layout;

internal class Table
{
    public Table()
    {
        Rows = new List<TableRow>();
        ContentRect = new DRectangle();
        Header = new TableRow();
    }

    public PGraphics? Grafix { get; set; }
    /// <summary>
    /// Each font property builds a new PFont on every access, so a change to FontName takes effect
    /// for the next cell drawn.
    /// </summary>
    private PFont MCellFont => new PFont(FontName, 12);

    private PFont MHeaderFont => new PFont(FontName, 12, PFontStyle.Bold);

    private PFont MInfoFont => new PFont(FontName, 10, PFontStyle.Italic);

    public List<TableRow> Rows { get; }
    public double VerticalPosition { get; set; }
    public double BorderWidth { get; set; }
    public DRectangle ContentRect { get; set; }
    public TableRow Header { get; set; }
    public DColor Color { get; set; } = new DColor();
    public string FontName { get; set; } = "Arial";

    /// <summary>
    /// Builds a new black pen of width 0.5 on each access; DrawText uses it only when BorderWidth
    /// is above zero.
    /// </summary>
    public DPen Pen => new DPen(PColor.Black, 0.5);
    
    /// <summary>
    /// Needs Header.Rows[0] and a row with at least as many cells as that header row has. Row
    /// colors are completed from color, and cell colors from the row. If a cell fails to draw, it
    /// returns false and leaves VerticalPosition where it was.
    /// </summary>
    public bool DrawInvoiceRow(Row row, DColor color)
    {
        var cells = Header.Rows[0].Cells;

        var point = new DPoint(ContentRect.X, ContentRect.Y + VerticalPosition);
        var alignRow = row.Height;

        for (var i = 0; i < cells.Count; i++)
        {
            var headerCell = cells[i];
            // Only empty members are filled, so repeating this for every cell changes nothing
            // after the first pass.
            row.Color = row.Color.OverwriteEmptyValues(color);
            var cell = row.Cells[i];
            cell.X = headerCell.X;
            cell.Width = headerCell.Width;
            cell.MarginLeft = headerCell.MarginLeft;
            cell.MarginRight = headerCell.MarginRight;
            // Every cell takes the row height, so the background rectangles of one row line up.
            cell.Height = row.Height;
            cell.StringFormat = cells[i].StringFormat;
            cell.Color = cell.Color.OverwriteEmptyValues(row.Color);

            if (!DrawText(cell, point))
            {
                return false;
            }

            // alignRow follows the tallest cell, so the cursor moves past the whole row.
            if (cell.Height > row.Height)
            {
                alignRow = cell.Height;
            }

            point.X += cell.Width;
        }

        VerticalPosition += alignRow;

        return true;
    }

    /// <summary>
    /// Draws only the first cell of the row across the full content width with a fixed left margin
    /// of 20; any other cells are ignored.
    /// </summary>
    public bool DrawTextRow(Row row, DColor color)
    {
        var point = new DPoint(ContentRect.X, ContentRect.Y + VerticalPosition);
        var alignRow = row.Height;

        row.Color = row.Color.OverwriteEmptyValues(color);

        var cell = row.Cells[0];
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
            alignRow = cell.Height;
        }

        point.X += cell.Width;

        VerticalPosition += alignRow;

        return true;
    }

    /// <summary>
    /// The rectangle is the cell's offset added to the row point. Whitespace text still gets its
    /// background and border before the early return.
    /// </summary>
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

        var subBrush = new PSolidBrush(cell.Color.Text);
        var rect = new DRectangle(cell.X + point.X, cell.Y + point.Y, cell.Width, cell.Height);

        if (!cell.Color.Background.Equals(PColor.Empty))
        {
            Grafix.DrawRectangle(new PSolidBrush(cell.Color.Background), rect);
        }

        if (BorderWidth > 0)
        {
            Grafix.DrawRectangle(Pen, rect);
        }

        if (string.IsNullOrWhiteSpace(cell.Text))
        {
            return true;
        }

        // For right alignment the x moves to the right edge less both margins, and MarginLeft is
        // added back in the draw call; with width 90 and margins 5 the text anchors at 85, which
        // is 5 inside the right edge.
        var cellAlign = cell.X;
        if (cell.StringFormat.Alignment == PStringAlignment.Right)
        {
            cellAlign += cell.Width - cell.MarginLeft - cell.MarginRight;
        }

        // The 4 added to y drops the text a little below the cell top.
        Grafix.DrawString(cell.Text, cell.Font, subBrush, point.X + cellAlign + cell.MarginLeft, point.Y + cell.Y + 4,
            cell.StringFormat);

        return true;
    }
}
