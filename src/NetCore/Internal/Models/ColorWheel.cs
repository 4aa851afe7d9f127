/*
 * Builds named palettes as ColorStyle objects, mostly from hex strings through From5, and each
 * property returns a new instance on every access. Basic gives all seven colors directly, while
 * Brown and Green pass six values, so their last color is derived from the fifth.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.Internal.Models;

internal static class ColorWheel
{
    /// <summary>
    /// Basic colors
    /// </summary>
    public static ColorStyle Basic => new()
    {
        T = PHex("101010"), //Text 
        A = PColor.FromArgb(255, 130, 120, 096),
        B = PColor.FromArgb(255, 160, 148, 118),
        C = PColor.FromArgb(255, 191, 176, 141),
        D = PColor.FromArgb(255, 209, 200, 181),
        E = PColor.FromArgb(255, 224, 218, 204),
        F = PHex("F4F2ED")
    };

    /// <summary>
    /// Brown colors
    /// </summary>
    public static ColorStyle Brown => From5("101010", "4D4030", "806B50", "B39670", "CCAB81", "E6C191");

    /// <summary>
    /// Light Brown colors
    /// </summary>
    public static ColorStyle LightBrown => From5("101010", "614825", "946E38", "C7934C", "E0A655", "FFBD61", "F0F0F0");

    /// <summary>
    /// Green colors
    /// </summary>
    public static ColorStyle Green => From5("101010", "364D39", "598060", "7DB386", "8FCC99", "A0E6AC");

    /// <summary>
    /// Orange colors
    /// </summary>
    public static ColorStyle Orange => From5("101010", "4D2600", "804000", "B35900", "CC6600", "E67300", "FCEEE0");

    /// <summary>
    /// BlueGrey colors
    /// </summary>
    public static ColorStyle BlueGrey => From5("101010", "606A82", "7682A0", "8D9CBF", "B5BED1", "CCD2E0", "EDEFF4");

    /// <summary>
    /// Takes the text color and six palette colors as hex strings, where f may be left out.
    /// </summary>
    public static ColorStyle From5(string t, string a, string b, string c, string d, string e, string f = "")
    {
        var e1 = PHex(e);
        // With no f, F comes from e through PColor.FromArgb with 130, the same call pattern Basic
        // uses with 255 for its explicit colors.
        var f1 = string.IsNullOrWhiteSpace(f) ? PColor.FromArgb(130, e1) : PHex(f);
        return new ColorStyle
        {
            T = PHex(t), //Text 
            A = PHex(a),
            B = PHex(b),
            C = PHex(c),
            D = PHex(d),
            E = e1,
            F = f1
        };
    }

    private static PColor PHex(string hex)
    {
        return PColor.PHex(hex);
    }
}
