/*
 * Groups the Rows that form one table entry, such as the header. Height adds up the row heights
 * after raising any row that is shorter than its font's height, so reading Height changes those
 * rows. Width sums the cells of the first row only and returns 0 when there are no rows.
 */
namespace ValraLin.NetCore.PDF.Layout;

public class TableRow
{
    public TableRow()
    {
        Rows = new List<Row>();
    }
    public double Y { get; set; }
    public double MaxHeight { get; set; }
    public DColor Color { get; set; }
    public bool Printed { get; set; }
    public List<Row> Rows { get; set; }
    public double Height
    {
        get
        {
            var height = 0D;

            foreach (var row in Rows)
            {
                if (row.Font is not null && row.Font.Height > row.Height)
                    row.Height = row.Font.Height;

                height += row.Height;
            }

            return height;
        }
    }

    public double Width()
    {
        var row = Rows.FirstOrDefault();
        if (row == null)
            return 0;

        return row.Cells.Sum(x => x.Width);
    }
}
