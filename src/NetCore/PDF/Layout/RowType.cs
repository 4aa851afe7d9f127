/*
 * Kinds of table row, fixed when each Row is constructed.
 */
namespace ValraLin.NetCore.PDF.Layout;

public enum RowType
{
    Invoice,
    Kilometers,
    Memo,
    Empty
}
