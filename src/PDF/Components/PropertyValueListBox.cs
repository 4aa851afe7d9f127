/*
 * Lays out a vertical list of label/value entries over a framed box. Before painting each entry it
 * gives it this box's tab, style, X and a running vertical position.
 */
using ValraLin.PDF.Core;
using ValraLin.PDF.Templating.Models;

namespace ValraLin.PDF.Components
{
    class PropertyValueListBox : XBox
    {
        public PropertyValueBoxList Items { get; }
        public double Tab { get; set; }
        public PFont PropertyFont { get; set; }

        public bool Colon { get; set; }

        public PropertyValueListBox()
        {
            Items = new PropertyValueBoxList();
        }

        public override void Paint(PGraphics gfx)
        {
            base.Paint(gfx);

            // Rows advance by font size plus 5, so a font size of 10 puts rows 15 apart.
            var lineheight = Style.FontSize + 5;
            var vp = VerticalPosition;
            foreach (var item in Items)
            {
                item.Tab = Tab;
                item.Style = Style;
                item.X = X;
                item.VerticalPosition = vp;

                if(PropertyFont != null)
                    item.PropertyFont = PropertyFont;

                // Gap entries push the next row down by their Space instead of a line height and
                // are not painted.
                if(item.Space > 0) {
                    vp += item.Space;
                    continue;
                }

                // The ": " prefix is for this paint only; the stored Value is put back after it.
                var value = item.Value;
                if(Colon && !string.IsNullOrWhiteSpace(item.Name)) {
                    item.Value = ": " + item.Value;
                }

                item.Paint(gfx);
                item.Value = value;

                vp += lineheight;
            }

        }
    }
}
