/*
 * Fills unset colors from a fallback: Background and Text are each copied from newColors when they
 * equal PColor.Empty. The same instance is changed in place and returned, and a null fallback
 * leaves it unchanged.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.PDF.Layout;

public static class DColorExtensions
{
    public static DColor OverwriteEmptyValues(this DColor color, DColor? newColors)
    {
        if (newColors == null)
            return color;

        if (color.Background.Equals(PColor.Empty))
            color.Background = newColors.Background;

        if (color.Text.Equals(PColor.Empty))
            color.Text = newColors.Text;

        return color;
    }
}
