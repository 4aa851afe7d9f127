/*
 * Holds one printed line of cells with its own height, colors and font; Table positions and draws
 * rows, and TableRow sums their heights.
 */
using System.Collections.Generic;
using System.Linq;
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.Internal.Layout;

internal class Row
{
    public Row(RowType type, double height = 1)
    {
        Type = type;
        Height = height;
        Cells = new List<Cell>();
    }

    public List<Cell> Cells { get; }
    public DColor Color { get; set; } = new DColor();
    public PFont Font { get; set; }

    public double Height { get; set; }

    public RowType Type { get; }

    public double Width()
    {
        // The row width is the sum of its cell widths, so an empty row measures 0.
        return Cells.Sum(item => item.Width);
    }
}
