/*
 * Renders invoices from the shared test data and checks how table rows read: dates, kilometer
 * rows, memo lines and the leaving out of zero-amount lines.
 */
namespace ValraLin.PDF.Tests;

public class TableTests
{
    [Fact]
    public void RowsCarryDatesKilometersAndMemoLinesAndEmptyLinesAreLeftOut()
    {
        var document = InvoicePdf.New();
        // Kilometers get a row of their own only when the invoice charges them, as the second test
        // shows.
        document.Data.ChargeKilometers = true;
        var installation = InvoicePdf.Line("Installatie", 3, 60m);
        installation.Kilometers = 120;
        document.Lines.Add(installation);
        var manual = InvoicePdf.Line("Handleiding", 1, 25m, 9);
        manual.Description = "Gedrukt in Café Noord\nInclusief verzending";
        document.Lines.Add(manual);
        var earlier = InvoicePdf.Line("Ondersteuning");
        earlier.Date = new DateTime(2026, 11, 28);
        document.Lines.Add(earlier);
        // An amount of 0 keeps the line out of the table.
        document.Lines.Add(InvoicePdf.Line("Niets te doen", 0));

        var page = Assert.Single(InvoicePdf.Pages(document));

        Assert.Contains("OmschrijvingAantalStukprijsBTWBedrag", page);
        // One line on another day gives every row its date.
        Assert.Contains("2026-12-01 : Installatie3,00€ 60,0021,0 %€ 180,00", page);
        Assert.Contains("Kilometers120,00€ 0,1921,0 %€ 22,80", page);
        // The kilometers count in the totals at the line's VAT rate.
        Assert.Contains("Totaal excl. BTW:€ 237,80" + "9,0 % BTW:€ 2,25" + "21,0 % BTW:€ 44,69" + "Totaal incl BTW:€ 284,74", page);
        Assert.Contains("2026-12-01 : Handleiding1,00€ 25,009,0 %€ 25,00", page);
        // The memo's two lines are drawn as separate strings, and the é does not reach the text.
        Assert.Contains("Gedrukt in Caf NoordInclusief verzending", page);
        Assert.Contains("2026-11-28 : Ondersteuning", page);
        Assert.DoesNotContain("Niets te doen", page);
    }

    [Fact]
    public void LinesOnTheInvoiceDayHaveNoDateAndKilometersNeedCharging()
    {
        var document = InvoicePdf.New();
        var installation = InvoicePdf.Line("Installatie", 3, 60m);
        installation.Kilometers = 120;
        document.Lines.Add(installation);

        var page = Assert.Single(InvoicePdf.Pages(document));

        Assert.Contains("Installatie3,00€ 60,0021,0 %€ 180,00", page);
        Assert.DoesNotContain("2026-12-01 :", page);
        Assert.DoesNotContain("Kilometers", page);
    }
}
