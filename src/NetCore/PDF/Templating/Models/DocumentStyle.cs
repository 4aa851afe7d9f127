/*
 * Holds the font, palette, logo and company choice used when drawing pages, and builds brushes,
 * fonts and table colour pairs from them on demand. Get creates the style for a company by loading
 * its logo from resources and picking its palette. Painters work on a Duplicate of the document's
 * style rather than the original.
 */
namespace ValraLin.NetCore.PDF.Templating.Models
{
    using System.IO;
    using ValraLin.NetCore.Extensions;
    using ValraLin.NetCore.Internal.Layout;
    using ValraLin.NetCore.PDF;
    using ValraLin.NetCore.PDF.Core;
    using ValraLin.NetCore.PDF.Core.Brushes;
    using ValraLin.NetCore.PDF.Core.Enums;

    internal class DocumentStyle
    {
        #region Properties

        public string FontName { get; set; } = "Arial";

        public double FontSize { get; set; } = 12;

        public PFontStyle FontStyle { get; set; }

        #endregion

        #region Construction

        /// <summary>
        /// Every new instance starts with the Green palette until SetColor replaces it.
        /// </summary>
        public DocumentStyle() => ColorN = ColorWheel.Green;

        #endregion

        #region Properties

        public ColorStyle ColorN { get; private set; }

        public PImage Logo { get; set; }

        public SelectedCompany SelectedCompany { get; set; }

        /// <summary>
        /// The table colour pairs are built from ColorN on each read, so they follow any later
        /// SetColor.
        /// </summary>
        public DColor TableHeaderColor => new DColor(PColor.White, ColorN.A);

        public DColor TableRowColor => new DColor(ColorN.T);

        public DColor TableRowOddColor => new DColor(ColorN.T, ColorN.F);

        #endregion

        #region Methods

        public void SetColor(ColorStyle cs) => ColorN = cs;

        public DocumentStyle Duplicate()
        {
            var duplicate = new DocumentStyle();
            // ReSharper disable once ExceptionNotDocumented
            this.CopyPropertiesTo(duplicate);
            return duplicate;
        }

        public PBrush GetBrush(PColor color) => new PSolidBrush(color);

        /// <summary>
        /// Only the Text colour of the pair is used.
        /// </summary>
        public PBrush GetBrush(DColor color) => new PSolidBrush(color.Text);

        public PBrush GetBrush() => GetBrush(ColorN.T);

        public PFont GetFont() => new PFont(FontName, FontSize, FontStyle);

        /// <summary>
        /// Overloads that leave out size or style fall back to FontSize or FontStyle; every font
        /// uses FontName.
        /// </summary>
        public PFont GetFont(double size) => new PFont(FontName, size, FontStyle);

        public PFont GetFont(double size, PFontStyle style) => new PFont(FontName, size, style);

        public PFont GetFont(PFontStyle style) => new PFont(FontName, FontSize, style);

        public static DocumentStyle Get(SelectedCompany selectedCompany)
        {
            Stream logo = Resources.GetStream(selectedCompany, "Logo.png");

            // The logo comes from the company's Logo.png resource stream, and the font name is set
            // to Aldrich.
            var style = new DocumentStyle
            {
                Logo = PImage.FromStream(logo),
                FontName = "Aldrich",
                SelectedCompany = selectedCompany,
            };

            // Company values with no case here keep the Green default from the constructor.
            switch (selectedCompany)
            {
                case SelectedCompany.ValraLin:
                    style.SetColor(ColorWheel.BlueGrey);
                    break;

                case SelectedCompany.Selnerix:
                    style.SetColor(ColorWheel.Basic);
                    break;
            }

            return style;
        }

        #endregion
    }
}
