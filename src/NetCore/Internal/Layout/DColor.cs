/*
 * Pairs a text and a background color, both PColor.Empty unless given; Empty marks a color as
 * unset, to be filled later from the row or table.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.Internal.Layout;

internal class DColor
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
