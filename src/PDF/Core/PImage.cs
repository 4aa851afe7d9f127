/*
 * Wraps a PDFsharp image read from a stream, for PGraphics to draw and size.
 */
using PdfSharp.Drawing;

namespace ValraLin.PDF.Core;

public class PImage
{
    private PImage(XImage image)
    {
        XImage = image;
    }

    internal XImage XImage { get; }

    public static PImage FromStream(Stream stream)
    {
        return new PImage(XImage.FromStream(stream));
    }
}
