/*
 * Holds one table cell's text, type, colors, format and geometry; Table's drawing code sets its
 * position, size and font and reads the rest when painting.
 */
using ValraLin.PDF.Core;

namespace ValraLin.PDF.Layout;

public class Cell
{
    public Cell()
    {
        Type = CellType.Text;
        StringFormat = new PStringFormat();
    }

    public Cell(string text, CellType type = CellType.Text)
    {
        Text = text;
        Type = type;
        StringFormat = new PStringFormat();
    }

    public CellType Type { get; set; }

    public DColor Color { get; set; } = new();

    /// <summary>
    /// Table.DrawText replaces this before every draw, choosing a font from Type, so a value set
    /// here is not used there.
    /// </summary>
    public PFont Font { get; set; }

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
