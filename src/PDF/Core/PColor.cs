using PdfSharp.Drawing;
using ValraLin.PDF.Core.Brushes;

namespace ValraLin.PDF.Core;

/// <summary>
/// An ARGB colour. The default value is Empty, which stands for 'not set'.
/// </summary>
public readonly record struct PColor(byte A, byte R, byte G, byte B)
{
    public static PColor Empty => default;
    public static PColor Black => FromArgb(255, 0, 0, 0);
    public static PColor White => FromArgb(255, 255, 255, 255);

    public static PColor FromArgb(int a, int r, int g, int b)
    {
        return new PColor((byte)a, (byte)r, (byte)g, (byte)b);
    }

    public static PColor FromArgb(int alpha, PColor color)
    {
        return color with { A = (byte)alpha };
    }

    /// <summary>
    /// Reads "RRGGBB" as an opaque colour.
    /// </summary>
    public static PColor PHex(string hex)
    {
        var rgb = Convert.ToInt32(hex, 16);
        return FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
    }

    public PBrush ToBrush()
    {
        return new PSolidBrush(this);
    }

    internal XColor ToXColor()
    {
        return XColor.FromArgb(A, R, G, B);
    }
}
