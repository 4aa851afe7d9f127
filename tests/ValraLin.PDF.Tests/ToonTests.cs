/*
 * Checks the Dutch text formats for amounts, counts, percentages, numbers, dates and file sizes,
 * and the parsing of amounts written by hand.
 */
using ValraLin.PDF.Layout;

namespace ValraLin.PDF.Tests;

public class ToonTests
{
    [Fact]
    public void BedragIsDutchCurrencyAndNullDependsOnTheType()
    {
        Assert.Equal("€ 1.234,50", Toon.Bedrag(1234.5m));
        Assert.Equal("1234,50", Toon.Bedrag(1234.5m, false));
        Assert.Equal("€ 0,00", Toon.Bedrag((decimal?)null));
        // A null decimal gives the euro form, a null double only 0.
        Assert.Equal("0", Toon.Bedrag((double?)null));
    }

    [Fact]
    public void AantalAndPercentageUseDutchDecimals()
    {
        Assert.Equal("1,50", Toon.Aantal(1.5m));
        Assert.Equal("0", Toon.Aantal((decimal?)null));
        Assert.Equal("9,0 %", Toon.Percentage(9f));
    }

    [Fact]
    public void NummerWithoutWithezeroLeavesZeroAndNullOut()
    {
        Assert.Equal("", Toon.Nummer(0, false));
        Assert.Equal("", Toon.Nummer(null, false));
        Assert.Equal("0", Toon.Nummer(0));
        // Without withezero the value is rounded to a whole number with no grouping.
        Assert.Equal("1235", Toon.Nummer(1234.6, false));
    }

    [Fact]
    public void DecimaalReadsCommaOrDotAndDropsCurrencySigns()
    {
        // A dot is a thousands separator beside a comma, and a decimal point on its own.
        Assert.Equal(1234.50m, Toon.Decimaal("1.234,50"));
        Assert.Equal(12.5m, Toon.Decimaal("€ 12,5"));
        Assert.Equal(12.5m, Toon.Decimaal("12.5"));
        Assert.Equal(0m, Toon.Decimaal("geen"));
    }

    [Fact]
    public void DatumOfMinValueIsEmpty()
    {
        Assert.Equal(string.Empty, Toon.Datum(DateTime.MinValue));
    }

    [Fact]
    public void BestandGrootteStepsFromBytesToKilobytesToMegabytes()
    {
        Assert.Equal("0 kB", Toon.BestandGrootte(null));
        Assert.Equal("512 B", Toon.BestandGrootte(512));
        // Kilobytes are whole numbers, megabytes carry one decimal.
        Assert.Equal("1 kB", Toon.BestandGrootte(1536));
        Assert.Equal("3,0 MB", Toon.BestandGrootte(3 * 1024 * 1024));
    }
}
