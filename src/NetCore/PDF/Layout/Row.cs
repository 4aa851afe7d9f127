/*
 * One line of table cells with its own colors, optional font and a height that defaults to 1.
 * Width sums the widths of the cells and gives 0 for an empty row.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.PDF.Layout;

public class Row
{
    public Row(RowType type, double height = 1)
    {
        Type = type;
        Height = height;
        Cells = new List<Cell>();
    }

    public List<Cell> Cells { get; }
    public DColor Color { get; set; } = new();
    public PFont? Font { get; set; }
    public double Height { get; set; }
    public RowType Type { get; }

    public double Width()
    {
        return Cells.Sum(item => item.Width);
    }
}
