/*
 * Holds a document's font and colour settings and creates the brushes and fonts that painters draw
 * with. Get builds the preset for a company, and painters each take a Duplicate of it. Table
 * colours are derived from the current palette each time they are read, so SetColor changes them
 * too.
 */
using ValraLin.NetCore.Extensions;
using ValraLin.PDF.Core;
using ValraLin.PDF.Core.Brushes;
using ValraLin.PDF.Core.Enums;
using ValraLin.PDF.Layout;

namespace ValraLin.PDF.Templating.Models;

internal class DocumentStyle
{
    #region Fonts

    public string FontName { get; set; } = "Arial";
    public PFontStyle FontStyle { get; set; }
    public double FontSize { get; set; } = 12;

    #endregion

    public DocumentStyle()
    {
        // Without SetColor a style uses the Green palette.
        ColorN = ColorWheel.Green;
    }

    public ColorStyle ColorN { get; private set; }

    public PImage? Logo { get; set; }

    public SelectedCompany SelectedCompany { get; set; }

    #region Colors

    /// <summary>
    /// The header uses white text on A; rows use text colour T, with odd rows on background F.
    /// </summary>
    public DColor TableHeaderColor => new(PColor.White, ColorN.A);
    public DColor TableRowColor => new(ColorN.T);
    public DColor TableRowOddColor => new(ColorN.T, ColorN.F);

    #endregion

    public void SetColor(ColorStyle cs)
    {
        ColorN = cs;
    }

    /// <summary>
    /// Returns a new DocumentStyle with this one's properties copied onto it by CopyPropertiesTo.
    /// </summary>
    public DocumentStyle Duplicate()
    {
        var result = new DocumentStyle();
        this.CopyPropertiesTo(result);
        return result;
    }

    #region PBrush

    public PBrush GetBrush(PColor color)
    {
        return new PSolidBrush(color);
    }

    /// <summary>
    /// Only the DColor's text colour is used; its background is ignored here.
    /// </summary>
    public PBrush GetBrush(DColor color)
    {
        return new PSolidBrush(color.Text);
    }

    public PBrush GetBrush()
    {
        return GetBrush(ColorN.T);
    }

    #endregion

    #region PFont

    public PFont GetFont()
    {
        return new PFont(FontName, FontSize, FontStyle);
    }

    public PFont GetFont(double size)
    {
        return new PFont(FontName, size, FontStyle);
    }

    public PFont GetFont(double size, PFontStyle style)
    {
        return new PFont(FontName, size, style);
    }

    public PFont GetFont(PFontStyle style)
    {
        return new PFont(FontName, FontSize, style);
    }

    #endregion

    #region Factories

    /// <summary>
    /// ValraLin gets the BlueGrey palette and Selnerix the Basic palette, both in Aldrich with
    /// Logo.png read from that company's resource folder. Any other value gets the defaults: Arial
    /// 12, Green, and no logo.
    /// </summary>
    public static DocumentStyle Get(SelectedCompany selectedCompany)
    {
        switch (selectedCompany)
        {
            case SelectedCompany.ValraLin:
            {
                var ds = new DocumentStyle
                {
                    Logo = PImage.FromStream(Resources.GetStream(selectedCompany, "Logo.png")),
                    FontName = "Aldrich",
                    SelectedCompany = selectedCompany
                };
                ds.SetColor(ColorWheel.BlueGrey);
                return ds;
            }
            case SelectedCompany.Selnerix:
            {
                var ds = new DocumentStyle
                {
                    Logo = PImage.FromStream(Resources.GetStream(selectedCompany, "Logo.png")),
                    FontName = "Aldrich",
                    SelectedCompany = selectedCompany
                };
                ds.SetColor(ColorWheel.Basic);
                return ds;
            }
        }

        return new DocumentStyle();
    }

    #endregion
}
