/*
 * Ready-made seven-colour palettes for DocumentStyle. Each property builds a new ColorStyle on
 * every read, so changing one returned palette leaves later reads unaffected. Every palette except
 * Basic is built from hex strings through From5.
 */
namespace ValraLin.NetCore.PDF.Templating.Models
{
    using ValraLin.NetCore.PDF.Core;

    /// <summary>
    /// Source:
    /// http://paletton.com/#uid=5030u0kllllaFw0g0qFqFg0w0aF
    /// </summary>
    public static class ColorWheel
    {
        #region Properties

        /// <summary>
        /// Basic sets every colour directly, with full alpha for A to E.
        /// </summary>
        public static ColorStyle Basic => new ColorStyle
        {
            T = PHex("101010"),
            A = PColor.FromArgb(255, 130, 120, 96),
            B = PColor.FromArgb(255, 160, 148, 118),
            C = PColor.FromArgb(255, 191, 176, 141),
            D = PColor.FromArgb(255, 209, 200, 181),
            E = PColor.FromArgb(255, 224, 218, 204),
            F = PHex("F4F2ED"),
        };

        /// <summary>
        /// Brown and Green pass no seventh argument, so From5 derives F from E.
        /// </summary>
        public static ColorStyle Brown => From5(
            "101010",
            "4D4030",
            "806B50",
            "B39670",
            "CCAB81",
            "E6C191");

        public static ColorStyle LightBrown => From5(
            "101010",
            "614825",
            "946E38",
            "C7934C",
            "E0A655",
            "FFBD61",
            "F0F0F0");

        public static ColorStyle Green => From5(
            "101010",
            "364D39",
            "598060",
            "7DB386",
            "8FCC99",
            "A0E6AC");

        public static ColorStyle Orange => From5(
            "101010",
            "4D2600",
            "804000",
            "B35900",
            "CC6600",
            "E67300",
             "FCEEE0");

        public static ColorStyle BlueGrey => From5(
            "101010",
            "606A82",
            "7682A0",
            "8D9CBF",
            "B5BED1",
            "CCD2E0",
            "EDEFF4");

        #endregion

        #region Methods

        /// <summary>
        /// Converts each hex string through PColor.PHex. When f is null, empty or whitespace, F
        /// becomes E with alpha 130, a translucent copy of that shade; otherwise F is parsed from
        /// f.
        /// </summary>
        public static ColorStyle From5(string t, string a, string b, string c, string d, string e, string f = "")
        {
            PColor ff = PHex(e);
            PColor f2 = string.IsNullOrWhiteSpace(f)
                ? PColor.FromArgb(130, ff)
                : PHex(f);

            return new ColorStyle
            {
                T = PHex(t),
                A = PHex(a),
                B = PHex(b),
                C = PHex(c),
                D = PHex(d),
                E = ff,
                F = f2
            };
        }

        private static PColor PHex(string hex) => PColor.PHex(hex);

        #endregion
    }
}
