/*
 * Checks colour inheritance between DColor styles, the derived sixth colour of a ColorWheel, and
 * lookups of resources that do not exist.
 */
using ValraLin.PDF.Core;
using ValraLin.PDF.Layout;
using ValraLin.PDF.Templating.Models;

namespace ValraLin.PDF.Tests;

public class StyleAndResourceTests
{
    [Fact]
    public void OverwriteEmptyValuesKeepsSetColoursAndInheritsEmptyOnes()
    {
        var background = PColor.PHex("CCD2E0");
        var color = new DColor(PColor.Black);

        // The parent's text colour is ignored because the child's is set; only the Empty
        // background is taken over, and the child itself is returned.
        var result = color.OverwriteEmptyValues(new DColor(PColor.White, background));

        Assert.Same(color, result);
        Assert.Equal(PColor.Black, result.Text);
        Assert.Equal(background, result.Background);
    }

    [Fact]
    public void OverwriteEmptyValuesWithoutParentChangesNothing()
    {
        var color = new DColor(PColor.Black);

        color.OverwriteEmptyValues(null);

        Assert.Equal(PColor.Black, color.Text);
        Assert.Equal(PColor.Empty, color.Background);
    }

    [Fact]
    public void From5DerivesFFromETranslucentWhenFIsEmpty()
    {
        // Without the seventh hex value, F takes E's colour at alpha 130; a given value is opaque.
        var derived = ColorWheel.From5("101010", "364D39", "598060", "7DB386", "8FCC99", "A0E6AC");
        var given = ColorWheel.From5("101010", "364D39", "598060", "7DB386", "8FCC99", "A0E6AC", "F0F0F0");

        Assert.Equal(PColor.FromArgb(130, 0xA0, 0xE6, 0xAC), derived.F);
        Assert.Equal(PColor.FromArgb(255, 0xF0, 0xF0, 0xF0), given.F);
    }

    [Fact]
    public void AMissingResourceGivesEmptyTextAndNoBytes()
    {
        // Missing resources give an empty string or null rather than an exception.
        Assert.Equal(string.Empty, Resources.GetText(SelectedCompany.ValraLin, "Missing.txt"));
        Assert.Null(Resources.GetBinary(SelectedCompany.Selnerix, "Missing.png"));
    }
}
