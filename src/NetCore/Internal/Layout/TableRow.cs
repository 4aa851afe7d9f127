/*
 * Groups the printed rows of one invoice line into a block, measured by adding up its row heights
 * and by the cell widths of its first row.
 */
using System.Collections.Generic;
using System.Linq;

namespace ValraLin.NetCore.Internal.Layout;

internal class TableRow
{
    public DColor Color { get; set; }

    public double Y { get; set; }

    public double MaxHeight { get; set; }

    public bool Printed { get; set; }
    public List<Row> Rows { get; set; }

    /// <summary>
    /// The getter changes the rows: a row whose font is taller than it is grows to that height
    /// first. For example, rows of 20 and 12 where the second has a 14-high font give 34, and the
    /// second row keeps 14.
    /// </summary>
    public double Height
    {
        get
        {
            var maxHeight = 0.0;
            foreach (var row in Rows)
            {
                if (row.Font != null && row.Font.Height > row.Height)
                {
                    row.Height = row.Font.Height;
                }

                maxHeight += row.Height;
            }

            return maxHeight;
        }
    }


    public TableRow()
    {
        Color = new DColor(PDF.Core.PColor.Black);
        Rows = new List<Row>();
    }

    public TableRow(DColor color)
    {
        Color = color;
        Rows = new List<Row>();
    }

    public double Width()
    {
        var first = Rows.FirstOrDefault();
        // An empty block has width 0.
        return first == null ? 0 : first.Cells.Sum(x => x.Width);
    }
}
