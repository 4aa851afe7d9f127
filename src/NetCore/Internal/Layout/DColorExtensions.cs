/*
 * Fills only the unset colors of a pair, so colors already set on a cell or row win over the ones
 * passed down.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.Internal.Layout;

internal static class DColorExtensions
{
    /// <summary>
    /// Changes the given instance and returns it; for example, a cell with red text and empty
    /// background given black on grey keeps red text and gets grey.
    /// </summary>
    public static DColor OverwriteEmptyValues(this DColor color, DColor newColors)
    {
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
