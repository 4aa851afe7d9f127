/*
 * Draws one label and value pair on a PDF graphics surface: the name at X and the value Tab units
 * to its right, both at VerticalPosition. An entry with a positive Space paints nothing and only
 * serves as a vertical gap for the list that lays it out, and the list type builds either gaps or
 * name/value entries.
 */
using ValraLin.PDF.Core;
using ValraLin.PDF.Templating.Models;
using System;
using System.Collections.Generic;

namespace ValraLin.PDF.Components
{
    public class PropertyValueBox : XBox
    {
       
        public string Name { get; set; }
        public string Value { get; set; }
        public double Tab { get; set; }
        public PColor PropertyColor { get; set; }
        public PColor ValueColor { get; set; }
        public PFont PropertyFont { get; set; }
        public PFont ValueFont { get; set; }
        public double Space { get; set; }

        /// <summary>
        /// Empty colors and null fonts are replaced from Style and written back, so the defaults
        /// stay on the entry; Style must be set whenever one of them is missing.
        /// </summary>
        public override void Paint(PGraphics gfx)
        {
            if (Space > 0) {
                return;
            }

            if(PropertyColor.Equals(PColor.Empty)) {
                PropertyColor = Style.ColorN.T;
            }

            if (ValueColor.Equals(PColor.Empty))
            {
                ValueColor = Style.ColorN.T;
            }

            ValueFont ??= Style.GetFont();
            PropertyFont ??= Style.GetFont();

            if (!string.IsNullOrWhiteSpace(Name))
                gfx.DrawString(Name, PropertyFont, Style.GetBrush(PropertyColor), X, VerticalPosition);
            if (!string.IsNullOrWhiteSpace(Value))
                gfx.DrawString(Value, ValueFont, Style.GetBrush(ValueColor), X + Tab, VerticalPosition);
        }
    }
    class PropertyValueBoxList : List<PropertyValueBox>
    {
        public PropertyValueBox Add(double space)
        {
            var item = new PropertyValueBox() { Space = space };

            this.Add(item);
            return item;
        }

        public PropertyValueBox Add(string name, string value)
        {
            var item = new PropertyValueBox() { Name =name, Value = value };
            this.Add(item);
            return item;
        }
    }
}
