/*
 * Draws table rows onto Grafix and uses VerticalPosition as the running offset below the top of
 * ContentRect. DrawInvoiceRow places each cell under the matching column of the header's first
 * row, while DrawTextRow stretches a single cell across the full content width. Both fill unset
 * colors from table level to row to cell, draw through DrawText, and then move VerticalPosition
 * down by the row height. Grafix must be set before any row is drawn.
 */
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.Brushes;
using ValraLin.NetCore.PDF.Core.Enums;

namespace ValraLin.NetCore.PDF.Layout;

public class Table
{
    public Table()
    {
        Rows = new List<TableRow>();
        ContentRect = new DRectangle();
        Header = new TableRow();
    }
    public PGraphics? Grafix { get; set; }

    public DColor Color { get; set; } = new();

    public string FontName { get; set; } = "Arial";

    /// <summary>
    /// A new font object is built on every read: 12 regular for cells, 12 bold for headers and 10
    /// italic for info cells.
    /// </summary>
    private PFont MCellFont => new(FontName, 12);
    private PFont MHeaderFont => new(FontName, 12, PFontStyle.Bold);
    private PFont MInfoFont => new(FontName, 10, PFontStyle.Italic);

    public List<TableRow> Rows { get; }
    public double VerticalPosition { get; set; } = 0;
    public double BorderWidth { get; set; }
    public DRectangle ContentRect { get; set; }
    public TableRow Header { get; set; }
    /// <summary>
    /// A new black pen 0.5 wide is built on every read and is used for cell borders when
    /// BorderWidth is positive.
    /// </summary>
    public DPen Pen => new(PColor.Black, 0.5);

    public bool DrawInvoiceRow(Row row, DColor? color)
    {
        // The columns come from the cells of the header's first row. That row must exist, and the
        // drawn row needs at least as many cells as it has columns.
        var cell = Header.Rows[0].Cells;
        DPoint point = new(ContentRect.X, ContentRect.Y + VerticalPosition);
        var max = row.Height;

        for (var i = 0; i < cell.Count; i++)
        {
            var column = cell[i];
            // Only colors still unset are filled, so repeating this for every column changes the
            // row at most once.
            row.Color = row.Color.OverwriteEmptyValues(color);

            var insertCell = row.Cells[i];
            insertCell.X = column.X;
            insertCell.Width = column.Width;
            insertCell.MarginLeft = column.MarginLeft;
            insertCell.MarginRight = column.MarginRight;
            insertCell.Height = row.Height;
            insertCell.StringFormat = cell[i].StringFormat;
            // A cell's unset colors fall back to the row, which has already fallen back to the
            // color passed in.
            insertCell.Color = insertCell.Color.OverwriteEmptyValues(row.Color);

            if (!DrawText(insertCell, point))
                return false;

            if (insertCell.Height > row.Height)
                max = insertCell.Height;

            point.X += insertCell.Width;
        }

        // For example, a VerticalPosition of 100 and a row height of 20 make the next row start at
        // 120.
        VerticalPosition += max;
        return true;
    }

    public bool DrawTextRow(Row row, DColor? color)
    {
        DPoint point = new(ContentRect.X, ContentRect.Y  + VerticalPosition);
        var max = row.Height;

        row.Color = row.Color.OverwriteEmptyValues(color);

        var insertCell = row.Cells[0];
        // With X at 0 the cell starts at ContentRect.X, and the fixed left margin of 20 indents
        // the text.
        insertCell.X = 0;
        insertCell.MarginLeft = 20;
        insertCell.Width = ContentRect.Width;
        insertCell.Height = row.Height;
        insertCell.StringFormat = PStringFormats.CenterLeft;
        insertCell.Color = insertCell.Color.OverwriteEmptyValues(row.Color);

        if (!DrawText(insertCell, point))
            return false;

        if (insertCell.Height > row.Height)
            max = insertCell.Height;

        point.X += insertCell.Width;

        VerticalPosition += max;
        return true;
    }

    /// <summary>
    /// Picks the font from the cell type, fills the background when one is set, draws a border when
    /// BorderWidth is positive, and then draws the text if there is any. Every path returns true.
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
            case CellType.Date:
            case CellType.Money:
            case CellType.Number:
            case CellType.Percent:
            case CellType.Text:
            default:
                cell.Font = MCellFont;
                break;
        }

        PSolidBrush brushFont = new(cell.Color.Text);
        DRectangle rectFont = new(cell.X + point.X, cell.Y + point.Y, cell.Width, cell.Height);

        if (!cell.Color.Background.Equals(PColor.Empty))
            Grafix!.DrawRectangle(new PSolidBrush(cell.Color.Background), rectFont);

        if (BorderWidth > 0)
            Grafix!.DrawRectangle(Pen, rectFont);

        // Blank text still gets its background and border, so empty cells keep the grid intact.
        if (string.IsNullOrWhiteSpace(cell.Text))
            return true;

        // Left-aligned text starts at X plus MarginLeft. With Far alignment the anchor moves to
        // the right edge less MarginRight. For example, X 100, Width 80 and margins of 5 give 170
        // + 5 = 175, which is 5 units inside the right edge at 180.
        var wordwith = cell.X;

        if (cell.StringFormat.Alignment == PStringAlignment.Far)
            wordwith += cell.Width - cell.MarginLeft - cell.MarginRight;

        Grafix!.DrawString(cell.Text, cell.Font, brushFont, point.X + wordwith + cell.MarginLeft, point.Y + cell.Y + 4, cell.StringFormat);
        return true;
    }
}
