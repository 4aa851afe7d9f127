/*
 * Supplies the named colour palettes as new ColorStyle objects built from hex strings. Each
 * property call builds a fresh object, so changing a returned palette does not affect later calls.
 * Basic is built from explicit ARGB values, the rest through From5.
 */
using ValraLin.PDF.Core;

namespace ValraLin.PDF.Templating.Models;

public static class ColorWheel
{
    /// <summary>
    /// Basic
    /// </summary>
    public static ColorStyle Basic => new()
    {
        T = PHex("101010"),
        A = PColor.FromArgb(255, 130, 120, 96), //#827860
        B = PColor.FromArgb(255, 160, 148, 118), //#A09476
        C = PColor.FromArgb(255, 191, 176, 141), //#BFB08D
        D = PColor.FromArgb(255, 209, 200, 181), //#D1C8B5
        E = PColor.FromArgb(255, 224, 218, 204), //#E0DACC
        F = PHex("F4F2ED")
    };

    /// <summary>
    /// Brown
    /// </summary>
    public static ColorStyle Brown => From5("101010", "4D4030", "806B50", "B39670", "CCAB81", "E6C191");

    /// <summary>
    /// LightBrown
    /// </summary>
    public static ColorStyle LightBrown => From5("101010", "614825", "946E38", "C7934C", "E0A655", "FFBD61", "F0F0F0");

    public static ColorStyle Green => From5("101010", "364D39", "598060", "7DB386", "8FCC99", "A0E6AC");
    public static ColorStyle Orange => From5("101010", "4D2600", "804000", "B35900", "CC6600", "E67300", "FCEEE0");
    public static ColorStyle BlueGrey => From5("101010", "606A82", "7682A0", "8D9CBF", "B5BED1", "CCD2E0", "EDEFF4");

    /// <summary>
    /// Takes a text colour plus five shades, and an optional seventh value for F.
    /// </summary>
    public static ColorStyle From5(string t, string a, string b, string c, string d, string e, string f = "")
    {
        var pf = PHex(e);
        // When f is blank, F is colour E at alpha 130. Brown, with no seventh value, gets a
        // translucent E6C191 as its F.
        var pe = string.IsNullOrWhiteSpace(f) ? PColor.FromArgb(130, pf) : PHex(f);
        return new ColorStyle
        {
            T = PHex(t),
            A = PHex(a),
            B = PHex(b),
            C = PHex(c),
            D = PHex(d),
            E = pf,
            F = pe
        };
    }

    private static PColor PHex(string hex)
    {
        return PColor.PHex(hex);
    }
}
