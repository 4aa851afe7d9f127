/*
 * Groups the consecutive rows built for one invoice line; Height totals their heights and Width
 * measures the first row's cells.
 */
namespace ValraLin.PDF.Layout;

public class TableRow
{
    public TableRow()
    {
        Rows = [];
    }

    public double Y { get; set; }

    public double MaxHeight { get; set; }

    public DColor Color { get; set; }

    public bool Printed { get; set; }

    public List<Row> Rows { get; set; }

    /// <summary>
    /// Reading Height also raises each row's Height to its font height where that is larger. Rows
    /// of 20 and 4, with a 14-high font on the second, give 34.
    /// </summary>
    public double Height
    {
        get
        {
            double height = 0;
            foreach (Row row in Rows)
            {
                if ((row.Font != null) && (row.Font.Height > row.Height))
                {
                    row.Height = row.Font.Height;
                }

                height += row.Height;
            }

            return height;
        }
    }

    public double Width()
    {
        Row row = Rows.FirstOrDefault();
        return row == null ? 0 : row.Cells.Sum(x => x.Width);
    }
}
