using PdfSharp.Pdf;
using ValraLin.PDF.Core.Dictionaries;

namespace ValraLin.PDF.Core.BaseObjects;

/// <summary>
/// A PDF document: its pages are drawn through PDFsharp.
/// </summary>
public class PDocument
{
    private readonly PdfDocument _document = new();

    public void AddPage(PPage page)
    {
        page.PdfPage = _document.AddPage(page.PdfPage);
    }

    public void Save(string path)
    {
        _document.Save(path);
    }

    public void Save(Stream stream)
    {
        _document.Save(stream, false);
    }
}
