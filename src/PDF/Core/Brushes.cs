using PdfSharp.Drawing;

namespace ValraLin.PDF.Core.Brushes;

public abstract class PBrush
{
    internal abstract XBrush XBrush { get; }
}

/// <summary>
/// An alpha under 255 shows as transparency in the PDF.
/// </summary>
public class PSolidBrush(PColor color) : PBrush
{
    internal override XBrush XBrush { get; } = new XSolidBrush(color.ToXColor());

    public static PSolidBrush White(int alpha)
    {
        return new PSolidBrush(PColor.FromArgb(alpha, PColor.White));
    }
}

public class PLinearGradientBrush : PBrush
{
    public PLinearGradientBrush(DPoint start, DPoint end, PColor color1, PColor color2)
    {
        XBrush = new XLinearGradientBrush(new XPoint(start.X, start.Y), new XPoint(end.X, end.Y),
            color1.ToXColor(), color2.ToXColor());
    }

    /// <summary>
    /// Runs from color1 at the left edge of the rectangle to color2 at its right edge.
    /// </summary>
    public PLinearGradientBrush(DRectangle rectangle, PColor color1, PColor color2)
    {
        XBrush = new XLinearGradientBrush(rectangle.ToXRect(), color1.ToXColor(), color2.ToXColor(),
            XLinearGradientMode.Horizontal);
    }

    internal override XBrush XBrush { get; }
}
