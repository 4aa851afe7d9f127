/*
 * Holds seven colors that make up one palette; ColorWheel builds them and DocumentStyle uses T, A
 * and F for table colors.
 */
using ValraLin.NetCore.PDF.Core;

namespace ValraLin.NetCore.Internal.Models;

internal class ColorStyle
{
    public PColor T { get; set; } //Text
    public PColor A { get; set; }
    public PColor B { get; set; }
    public PColor C { get; set; }
    public PColor D { get; set; }
    public PColor E { get; set; }
    public PColor F { get; set; }
}
