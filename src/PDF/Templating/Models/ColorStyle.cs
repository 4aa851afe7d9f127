/*
 * Holds a seven-colour palette; T is the text colour and A to F are the shades painters use.
 */
using ValraLin.PDF.Core;

namespace ValraLin.PDF.Templating.Models;

public class ColorStyle
{
    public PColor T { get; set; }
    public PColor A { get; set; }
    public PColor B { get; set; }
    public PColor C { get; set; }
    public PColor D { get; set; }
    public PColor E { get; set; }
    public PColor F { get; set; }
}
