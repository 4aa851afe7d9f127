/*
 * Holds points, sizes, rectangles and pens in points; the rectangle and the pen turn into the
 * PDFsharp types that PGraphics draws with.
 */
using PdfSharp.Drawing;

namespace ValraLin.PDF.Core;

public readonly record struct DRectangle(double X, double Y, double Width, double Height)
{
    internal XRect ToXRect()
    {
        return new XRect(X, Y, Width, Height);
    }
}

public record struct DPoint(double X, double Y);

public readonly record struct DSize(double Width, double Height);

public class DPen(PColor color, double width = 1)
{
    internal XPen XPen { get; } = new(color.ToXColor(), width);
}
