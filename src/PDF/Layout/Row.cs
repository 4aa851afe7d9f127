/*
 * Represents one drawn line of cells with its own height, font and fallback colors; Width sums the
 * cell widths.
 */
using ValraLin.PDF.Core;

namespace ValraLin.PDF.Layout;

public class Row
{
    public Row(RowType type, double height = 1)
    {
        Type = type;
        Height = height;
        Cells = [];
    }

    public DColor Color { get; set; } = new();

    public List<Cell> Cells { get; }

    public PFont Font { get; set; }

    public double Height { get; set; }

    public RowType Type { get; }

    public double Width()
    {
        return Cells.Sum(item => item.Width);
    }
}
