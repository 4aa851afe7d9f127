/*
 * Maps the library's horizontal and vertical text alignment onto PDFsharp's XStringFormat, with
 * presets for the positions the library draws text at.
 */
using PdfSharp.Drawing;
using ValraLin.PDF.Core.Enums;

namespace ValraLin.PDF.Core;

/// <summary>
/// Where text stands against the point it is drawn at; a new format is top-left.
/// </summary>
public class PStringFormat
{
    public PStringAlignment Alignment { get; set; }

    internal PStringAlignment LineAlignment { get; init; }

    internal XStringFormat ToXStringFormat()
    {
        // Both casts go by number, so Near, Center and Far must keep the order of PDFsharp's
        // alignments.
        return new XStringFormat
        {
            Alignment = (XStringAlignment)Alignment,
            LineAlignment = (XLineAlignment)LineAlignment
        };
    }
}

public static class PStringFormats
{
    /// <summary>
    /// Each preset is a new instance on every read, so changing the Alignment of one leaves the
    /// others alone.
    /// </summary>
    public static PStringFormat TopLeft => new();

    public static PStringFormat TopRight => new() { Alignment = PStringAlignment.Far };

    public static PStringFormat TopCenter => new() { Alignment = PStringAlignment.Center };

    public static PStringFormat CenterLeft => new() { LineAlignment = PStringAlignment.Center };

    public static PStringFormat BottomRight =>
        new() { Alignment = PStringAlignment.Far, LineAlignment = PStringAlignment.Far };
}
