/*
 * Checks the totals block on an invoice with VAT and on one without, where the payment-term
 * sentence also appears.
 */
namespace ValraLin.PDF.Tests;

public class TotalsTests
{
    [Fact]
    public void WithTaxShowsTheAmountBeforeVatEachRateFromLowToHighAndTheAmountWithVat()
    {
        var document = InvoicePdf.New();
        document.Lines.Add(InvoicePdf.Line("Advieswerk", 2, 45.50m, 21));
        document.Lines.Add(InvoicePdf.Line("Handleiding", 1, 25m, 9));

        var page = Assert.Single(InvoicePdf.Pages(document));

        // Each label is drawn right before its figure, so they stand together in the page's text.
        Assert.Contains(
            "Totaal excl. BTW:€ 116,00" + "9,0 % BTW:€ 2,25" + "21,0 % BTW:€ 19,11" + "Totaal incl BTW:€ 137,36",
            page);
    }

    [Fact]
    public void WithoutTaxShowsOneTotalNoVatColumnAndThePaymentTerm()
    {
        var document = InvoicePdf.New(useTax: false);
        document.Lines.Add(InvoicePdf.Line("Advieswerk", 2, 45.50m, 0));

        var page = Assert.Single(InvoicePdf.Pages(document));

        // Without tax the VAT column is gone from the header.
        Assert.Contains("OmschrijvingAantalStukprijsBedrag", page);
        Assert.Contains("Advieswerk2,00€ 45,50€ 91,00", page);
        Assert.Contains("Totaal:€ 91,00", page);
        Assert.DoesNotContain("BTW:€", page);
        // The 14 days come from the relation's TermOfPayment.
        Assert.Contains(
            "Het totaalbedrag dient binnen 14 dagen na factuurdatum te zijn bijgeschreven op onze bankrekening.",
            page);
    }
}
