/*
 * Paints one outlined XBox onto a fresh page and reads the stroked paths back to check where its
 * top and bottom edges lie.
 */
using UglyToad.PdfPig;
using ValraLin.PDF.Components;
using ValraLin.PDF.Core;
using ValraLin.PDF.Core.BaseObjects;
using ValraLin.PDF.Core.Dictionaries;
using ValraLin.PDF.Templating.Models;

namespace ValraLin.PDF.Tests;

public class XBoxTests
{
    [Fact]
    public void OutlineDrawsTheTopAndBottomEdgeFromXToXPlusWidth()
    {
        var document = new PDocument();
        var page = new PPage();
        // The page is added before its graphics are taken, so the painting lands on the document's
        // page.
        document.AddPage(page);
        new XBox { Style = new DocumentStyle(), X = 50, VerticalPosition = 100, Width = 200, Height = 40, Outline = 2 }
            .Paint(PGraphics.FromPdfPage(page));
        using var stream = new MemoryStream();
        document.Save(stream);

        var pdfPage = PdfDocument.Open(stream.ToArray()).GetPage(1);
        // Each stroked line as left, right and its distance from the top of the page.
        var lines = pdfPage.Paths.Where(path => path.IsStroked)
            .Select(path => path.GetBoundingRectangle()!.Value)
            .Select(line => (Math.Round(line.Left), Math.Round(line.Right), Math.Round(pdfPage.Height - line.Bottom)));

        // X 50 and width 200 give 50 to 250; VerticalPosition 100 and height 40 give edges at 100
        // and 140.
        Assert.Equal([(50.0, 250.0, 100.0), (50.0, 250.0, 140.0)], lines);
    }
}
