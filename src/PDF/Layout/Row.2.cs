/*
 * Enums naming the kinds of table cell and of row in layout.
 */
namespace ValraLin.PDF.Layout
{
    public enum CellType
    {
        Money,
        Date,
        Header,
        Info,
        Number,
        Percent,
        Text
    }

    public enum RowType
    {
        Invoice, Kilometers, Memo, Empty
    }
}
