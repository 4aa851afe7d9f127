/*
 * Base box that paints its own rectangle: a background image stretched to the box when one is set,
 * otherwise a fill in the style's D color with an optional left sidebar and top and bottom rules.
 * PropertyValueListBox calls this first and draws its entries over it.
 */
using ValraLin.PDF.Core;
using ValraLin.PDF.Templating.Models;


namespace ValraLin.PDF.Components
{
    public class XBox
    {
        public double X { get; set; }
        public double VerticalPosition { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        internal DocumentStyle Style { get; set; }
        public double SideBar
        {
            get; set;
        }
        public double Outline { get; set; }
        public PImage BackgroundImage { get; set; }
        public virtual void Paint(PGraphics gfx)
        {
            if (BackgroundImage != null)
            {
                gfx.DrawImage(BackgroundImage, X, VerticalPosition, Width, Height);
            }
            else
            {
                // With no image and no Style nothing is drawn, because every color comes from
                // Style.
                if (Style == null)
                    return;
                var d = new DRectangle(X, VerticalPosition, Width, Height);
                gfx.DrawRectangle(Style.ColorN.D.ToBrush(), d);

                if (SideBar > 0)
                {
                    var r = new DRectangle(X, VerticalPosition, SideBar, Height);
                    gfx.DrawRectangle(Style.ColorN.D.ToBrush(), r);
                }

                if (Outline > 0)
                {
                    var p = new DPen(Style.ColorN.D, Outline);
                    // The outline is two horizontal lines only, at the top and bottom edges; the
                    // sides are not drawn.
                    gfx.DrawLine(p, X, VerticalPosition, X + Width, VerticalPosition);
                    gfx.DrawLine(p, X, VerticalPosition + Height, X + Width, VerticalPosition + Height);

                }
            }


        }


    }
}
