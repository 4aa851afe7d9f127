/*
 * Base for positioned boxes that paint a background. If a background image is set, it fills the
 * rectangle and nothing else is drawn. Otherwise, when Style is set, the box fills its rectangle,
 * draws an optional left strip SideBar wide, and draws optional top and bottom lines Outline
 * thick, all in Style.ColorN.D. Subclasses override Paint and may call it first.
 */
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Templating.Models;

namespace ValraLin.NetCore.PDF.Components;

public class XBox
{
    public double X { get; set; }
    public double VerticalPosition { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    internal DocumentStyle? Style { get; set; }
    public double SideBar { get; set; }
    public double Outline { get; set; }
    public PImage? BackgroundImage { get; set; }

    public virtual void Paint(PGraphics gfx)
    {
        if (BackgroundImage is not null)
        {
            gfx.DrawImage(BackgroundImage, X, VerticalPosition, Width, Height);
            return;
        }

        // With neither an image nor a Style the box draws nothing.
        if (Style == null)
            return;

        DRectangle rect = new(X, VerticalPosition, Width, Height);
        gfx.DrawRectangle(Style.ColorN.D.ToBrush(), rect);

        if (SideBar > 0)
        {
            DRectangle rectangle = new(X, VerticalPosition, SideBar, Height);
            gfx.DrawRectangle(Style.ColorN.D.ToBrush(), rectangle);
        }

        if (Outline <= 0)
            return;

        DPen outlinePen = new(Style.ColorN.D, Outline);
        // Only the top and bottom edges are drawn, not the sides.
        gfx.DrawLine(outlinePen, X, VerticalPosition, X + Width, VerticalPosition);
        gfx.DrawLine(outlinePen, X, VerticalPosition + Height, X + Width, VerticalPosition + Height);
    }
}
