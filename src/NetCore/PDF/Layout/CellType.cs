/*
 * Kinds of cell content. Table uses bold for Header, italic for Info and a plain font otherwise.
 */
namespace ValraLin.NetCore.PDF.Layout;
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
