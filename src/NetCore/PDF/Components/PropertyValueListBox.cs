/*
 * Paints a vertical list of label/value rows over this box's own background. On every paint, each
 * item is given this box's X, the running y, Tab and Style, and PropertyFont when that is set.
 * Each drawn row moves y down by FontSize + 5, and each spacer row moves it down by its Space.
 * Style must be set before Paint.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.PDF.Components;

internal class PropertyValueListBox : XBox
{
    public PropertyValueListBox()
    {
        Items = new PropertyValueBoxList();
    }

    public PropertyValueBoxList Items { get; }

    public double Tab { get; set; }
    public PFont? PropertyFont { get; set; }
    public bool Colon { get; set; }

    public override void Paint(PGraphics gfx)
    {
        base.Paint(gfx);   
        // With a FontSize of 10, rows are 15 units apart. Spacer rows use their own Space instead.
        var height = Style!.FontSize + 5;
        var y = VerticalPosition;

        foreach (var propertyValue in Items)
        {
            propertyValue.Tab = Tab;
            propertyValue.Style = Style;
            propertyValue.X = X;
            propertyValue.VerticalPosition = y;

            // An item's own PropertyFont is replaced only when the list sets one; otherwise the
            // item falls back to Style's font.
            if (PropertyFont is not null)
                propertyValue.PropertyFont = PropertyFont;

            if (propertyValue.Space > 0)
            {
                y += propertyValue.Space;
                continue;
            }

            // The colon is prepended for this paint only; the stored Value is put back after it.
            var value = propertyValue.Value;
            // Rows with a blank Name get no colon, so a value standing on its own reads cleanly.
            if (Colon && !string.IsNullOrWhiteSpace(propertyValue.Name))
                propertyValue.Value = ": " + propertyValue.Value;

            propertyValue.Paint(gfx);
            propertyValue.Value = value;
            y += height;
        }
    }
}
