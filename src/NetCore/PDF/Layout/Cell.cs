/*
 * Holds one table cell's text, kind, colors, font, alignment and geometry. Both constructors
 * default Type to Text and create a fresh PStringFormat. Table overwrites the position, width,
 * margins, format and font when it draws the cell, and treats X and Y as offsets from the row's
 * drawing point.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.PDF.Layout;

public class Cell
{
    public Cell()
    {
        Type = CellType.Text;
        StringFormat = new PStringFormat();
    }

    public Cell(string? text, CellType type = CellType.Text)
    {
        Text = text;
        Type = type;
        StringFormat = new PStringFormat();
    }

    public CellType Type { get; set; }
    public DColor Color { get; set; } = new();
    public PFont? Font { get; set; }
    public PStringFormat StringFormat { get; set; }
    public string? Text { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public double MarginLeft { get; set; }
    public double MarginRight { get; set; }
    public bool WordWrap { get; set; }
}
