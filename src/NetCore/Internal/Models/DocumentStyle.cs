/*
 * Holds the font, palette, logo and company settings for a document, and hands out fonts, brushes
 * and table colors built from them. Get loads the company logo, sets the Aldrich font and picks
 * the palette for the company; the constructor starts every style on Green.
 */
using ValraLin.NetCore.Extensions;
using ValraLin.NetCore.Internal.Layout;
using ValraLin.NetCore.PDF;
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.Brushes;
using ValraLin.NetCore.PDF.Core.Enums;
using ValraLin.NetCore.PDF.Models;

namespace ValraLin.NetCore.Internal.Models;

internal class DocumentStyle
{
    public string FontName { get; set; } = "Arial";
    public double FontSize { get; set; } = 12f;
    public PFontStyle FontStyle { get; set; }

    public DocumentStyle()
    {
        // Any company not matched in Get keeps this default palette.
        ColorN = ColorWheel.Green;
    }

    public ColorStyle ColorN { get; private set; }

    public PImage? Logo { get; set; }

    public SelectedCompany SelectedCompany { get; set; }

    /// <summary>
    /// The table colors are rebuilt on each access, so a SetColor call changes them at once:
    /// headers get white text on A, plain rows get T text with no background, and odd rows get T on
    /// F.
    /// </summary>
    public DColor TableHeaderColor => new DColor(PColor.White, ColorN.A);
    public DColor TableRowColor => new DColor(ColorN.T);
    public DColor TableRowOddColor => new DColor(ColorN.T, ColorN.F);

    public void SetColor(ColorStyle cs)
    {
        ColorN = cs;
    }

    public DocumentStyle Duplicate()
    {
        var result = new DocumentStyle();
        // The copy is filled by CopyPropertiesTo from ValraLin.NetCore.Extensions.
        this.CopyPropertiesTo(result);
        return result;
    }

    public PBrush GetBrush(PColor color)
    {
        return new PSolidBrush(color);
    }

    public PBrush GetBrush(DColor color)
    {
        return new PSolidBrush(color.Text);
    }

    public PBrush GetBrush()
    {
        return GetBrush(ColorN.T);
    }

    /// <summary>
    /// The GetFont overloads take FontName every time and fall back to FontSize and FontStyle for
    /// any size or style not passed in.
    /// </summary>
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

    public static DocumentStyle Get(SelectedCompany selectedCompany)
    {
        // The logo comes from the company's own Logo.png resource stream.
        var s = Resources.GetStream(selectedCompany, "Logo.png");
        var result = new DocumentStyle
        {
            Logo = PImage.FromStream(s),
            FontName = "Aldrich",
            SelectedCompany = selectedCompany
        };
        switch (selectedCompany)
        {
            case SelectedCompany.ValraLin:
                result.SetColor(ColorWheel.BlueGrey);
                break;
            case SelectedCompany.Selnerix:
                result.SetColor(ColorWheel.Basic);
                break;
        }

        return result;
    }
}
