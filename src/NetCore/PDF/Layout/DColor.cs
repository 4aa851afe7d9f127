/*
 * A text and background color pair for tables, rows and cells. A value left as PColor.Empty means
 * unset and can be filled in from an outer level.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.PDF.Layout;

public class DColor
{
    public PColor Background { get; set; } = PColor.Empty;
    public PColor Text { get; set; } = PColor.Empty;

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
}
