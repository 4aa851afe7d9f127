/*
 * Holds one table cell's text, type, colors, format and geometry; InvoiceHelper fills cells from
 * header columns, and Table sets their position and picks the font from the type while drawing.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.Internal.Layout;

internal class Cell
{
    public Cell() : this(string.Empty, CellType.Text)
    {
    }

    public Cell(string text, CellType type = CellType.Text)
    {
        Text = text;
        Type = type;
        StringFormat = new PStringFormat();
        // Each cell starts with its own format and an all-empty color pair, which the draw code
        // fills from the row colors.
        Color = new DColor();
    }

    public CellType Type { get; set; }
    public PFont? Font { get; set; }
    public DColor Color { get; set; }
    public PStringFormat StringFormat { get; set; }
    public string Text { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public double MarginLeft { get; set; }
    public double MarginRight { get; set; }
    public bool WordWrap { get; set; }
}
