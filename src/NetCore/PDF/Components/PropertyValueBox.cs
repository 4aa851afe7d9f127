/*
 * Draws one label/value pair, with the name at X and the value shifted right by Tab, both at
 * VerticalPosition. A box with a positive Space is a spacer and draws nothing. Unset colors and
 * missing fonts are filled from Style on the first paint, so Style must be assigned before Paint
 * runs. It does not call the base paint, so no background is drawn.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.PDF.Components;

public class PropertyValueBox : XBox
{
    public string? Name { get; set; }
    public string? Value { get; set; }
    public double Tab { get; set; }
    public PColor PropertyColor { get; set; }
    public PColor ValueColor { get; set; }
    public PFont? PropertyFont { get; set; }
    public PFont? ValueFont { get; set; }

    public double Space { get; set; }

    public override void Paint(PGraphics gfx)
    {
        if (Space > 0)
            return;

        // The filled-in colors and fonts are stored on the box, so later paints keep them even if
        // Style changes.
        if (PropertyColor.Equals(PColor.Empty))
            PropertyColor = Style!.ColorN.T;

        if (ValueColor.Equals(PColor.Empty))
            ValueColor = Style!.ColorN.T;

        ValueFont ??= Style!.GetFont();
        PropertyFont ??= Style!.GetFont();

        if (!string.IsNullOrWhiteSpace(Name))
            gfx.DrawString(Name!, PropertyFont, Style!.GetBrush(PropertyColor), X, VerticalPosition);

        if (!string.IsNullOrWhiteSpace(Value))
            gfx.DrawString(Value!, ValueFont, Style!.GetBrush(ValueColor), X + Tab, VerticalPosition);
    }
}
