using System.Diagnostics;
using PdfSharp.Fonts;

namespace ValraLin.PDF.Core;

/// <summary>
/// Finds the font file for a family and style with fontconfig's fc-match. A family that is not
/// installed gets fontconfig's default face (DejaVu Sans on Debian); a style that the face found
/// lacks is simulated.
/// </summary>
internal class FontconfigFontResolver : IFontResolver
{
    private const int FcWeightBold = 200;
    private const int FcSlantRoman = 0;

    public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
    {
        var pattern = familyName + (bold ? ":bold" : string.Empty) + (italic ? ":italic" : string.Empty);
        var start = new ProcessStartInfo("fc-match")
        {
            ArgumentList = { "--format=%{file}\n%{weight}\n%{slant}", pattern },
            RedirectStandardOutput = true
        };
        using var process = Process.Start(start)!;
        var match = process.StandardOutput.ReadToEnd().Split('\n');
        process.WaitForExit();
        var weight = int.TryParse(match[1], out var w) ? w : FcWeightBold;
        var slant = int.TryParse(match[2], out var s) ? s : FcSlantRoman;
        return new FontResolverInfo(match[0], bold && weight < FcWeightBold, italic && slant == FcSlantRoman);
    }

    public byte[] GetFont(string faceName)
    {
        return File.ReadAllBytes(faceName);
    }
}
