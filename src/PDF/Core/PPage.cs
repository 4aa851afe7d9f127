using PdfSharp;
using PdfSharp.Pdf;
using ValraLin.PDF.Core.Enums;

namespace ValraLin.PDF.Core.Dictionaries;

/// <summary>
/// A page, constructed first and added to its document afterwards. Width and Height are in points.
/// </summary>
public class PPage
{
    private PPageSize _size;

    internal PdfPage PdfPage { get; set; } = new();

    public PPageSize Size
    {
        get => _size;
        set
        {
            _size = value;
            PdfPage.Size = Enum.Parse<PageSize>(value.ToString());
        }
    }

    public PPageType Type { get; set; }

    public double Width => PdfPage.Width.Point;

    public double Height => PdfPage.Height.Point;
}
