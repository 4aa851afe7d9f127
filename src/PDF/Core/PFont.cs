/*
 * Wraps a PDFsharp font; the static constructor installs the fontconfig resolver before the first
 * font is built.
 */
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using ValraLin.PDF.Core.Enums;

namespace ValraLin.PDF.Core;

public class PFont
{
    static PFont()
    {
        GlobalFontSettings.FontResolver = new FontconfigFontResolver();
    }

    public PFont(string family, double size, PFontStyle style = PFontStyle.Regular)
    {
        // The style is cast by number, so PFontStyle must keep the values of XFontStyleEx.
        XFont = new XFont(family, size, (XFontStyleEx)style);
    }

    internal XFont XFont { get; }

    public double Size => XFont.Size;

    /// <summary>
    /// The line height in points.
    /// </summary>
    public double Height => XFont.GetHeight();
}
