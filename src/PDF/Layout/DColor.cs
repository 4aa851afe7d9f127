/*
 * Pairs a text color and a background color, where PColor.Empty marks an unset slot, and fills
 * unset slots from a fallback pair.
 */
using ValraLin.PDF.Core;

namespace ValraLin.PDF.Layout;

public static class DColorExtensions
{
    /// <summary>
    /// Mutates and returns the same instance, copying only slots that are still Empty; a null
    /// fallback leaves it as is. E.g. text Empty and background grey, with a black/white fallback,
    /// give black on grey.
    /// </summary>
    public static DColor OverwriteEmptyValues(this DColor color, DColor newColors)
    {
        if (newColors is null)
        {
            return color;
        }

        if (color.Background.Equals(PColor.Empty))
        {
            color.Background = newColors.Background;
        }

        if (color.Text.Equals(PColor.Empty))
        {
            color.Text = newColors.Text;
        }

        return color;
    }
}

public class DColor
{
    public DColor()
    {
    }

    public DColor(PColor text)
    {
        Text = text;
    }

    public DColor(PColor text, PColor background)
    {
        Text = text;
        Background = background;
    }

    public PColor Background { get; set; } = PColor.Empty;

    public PColor Text { get; set; } = PColor.Empty;
}
