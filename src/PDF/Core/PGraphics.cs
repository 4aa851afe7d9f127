/*
 * Wraps a PDFsharp XGraphics for one page and forwards text, rectangles, lines and images to it,
 * turning the library's fonts, brushes, pens and formats into their PDFsharp types. FromPdfPage
 * reads the page's PdfPage when it is called, and PDocument.AddPage replaces that with the
 * document's page, so a page is added before its graphics are taken. Transforms stay in force for
 * later calls on the same instance.
 */
using PdfSharp.Drawing;
using ValraLin.PDF.Core.Brushes;
using ValraLin.PDF.Core.Dictionaries;

namespace ValraLin.PDF.Core;

/// <summary>
/// Draws on one page, in points from its top-left corner.
/// </summary>
public class PGraphics
{
    private readonly XGraphics _graphics;

    private PGraphics(XGraphics graphics)
    {
        _graphics = graphics;
    }

    public static PGraphics FromPdfPage(PPage page)
    {
        return new PGraphics(XGraphics.FromPdfPage(page.PdfPage));
    }

    public void DrawString(string text, PFont font, PBrush brush, double x, double y)
    {
        // Without a format, x and y are the top-left corner of the text.
        DrawString(text, font, brush, x, y, PStringFormats.TopLeft);
    }

    public void DrawString(string text, PFont font, PBrush brush, double x, double y, PStringFormat format)
    {
        _graphics.DrawString(text, font.XFont, brush.XBrush, x, y, format.ToXStringFormat());
    }

    public void DrawString(string text, PFont font, PBrush brush, DPoint point, PStringFormat format)
    {
        DrawString(text, font, brush, point.X, point.Y, format);
    }

    public void DrawRectangle(PBrush brush, DRectangle rectangle)
    {
        _graphics.DrawRectangle(brush.XBrush, rectangle.ToXRect());
    }

    public void DrawRectangle(PBrush brush, double x, double y, double width, double height)
    {
        _graphics.DrawRectangle(brush.XBrush, x, y, width, height);
    }

    public void DrawRectangle(DPen pen, DRectangle rectangle)
    {
        _graphics.DrawRectangle(pen.XPen, rectangle.ToXRect());
    }

    public void DrawLine(DPen pen, double x1, double y1, double x2, double y2)
    {
        _graphics.DrawLine(pen.XPen, x1, y1, x2, y2);
    }

    public void DrawImage(PImage image, double x, double y, double width, double height)
    {
        _graphics.DrawImage(image.XImage, x, y, width, height);
    }

    /// <summary>
    /// The height follows from the width and the image's aspect ratio.
    /// </summary>
    public void DrawImage(PImage image, double x, double y, double width)
    {
        // For example, a 400 by 200 pixel image drawn 100 wide comes out 50 high.
        DrawImage(image, x, y, width, width * image.XImage.PixelHeight / image.XImage.PixelWidth);
    }

    public DSize MeasureString(string text, PFont font)
    {
        var size = _graphics.MeasureString(text, font.XFont);
        return new DSize(size.Width, size.Height);
    }

    public void TranslateTransform(double dx, double dy)
    {
        _graphics.TranslateTransform(dx, dy);
    }

    public void RotateTransform(double degrees)
    {
        // Rotation turns about the current origin, which an earlier TranslateTransform moves.
        _graphics.RotateTransform(degrees);
    }
}
