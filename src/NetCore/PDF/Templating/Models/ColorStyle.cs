namespace ValraLin.NetCore.PDF.Templating.Models
{
    using ValraLin.NetCore.PDF.Core;

    /// <summary>
    /// Abels:
    /// T = Titel
    /// A,B,C,D,E = volgorde kleuren
    /// F = Lightest background
    /// </summary>
    public class ColorStyle
    {
        #region Properties

        /// <summary>
        /// Holds the title and body text colour; the letters follow the labels in the class summary
        /// above.
        /// </summary>
        public PColor T { get; set; }

        public PColor A { get; set; }

        public PColor B { get; set; }

        public PColor C { get; set; }

        public PColor D { get; set; }

        public PColor E { get; set; }

        public PColor F { get; set; }

        #endregion
    }
}
