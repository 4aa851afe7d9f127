/*
 * Builds invoices from the shared test data, renders them to PDF and checks the extracted page
 * text for headers, labels, footers, page breaks and the watermark. Page text runs the drawn
 * strings together without spaces, so the expected strings join neighbouring labels and values,
 * such as a label followed by its figure. The watermark tests look at letter glyphs instead, to
 * read their size and orientation.
 */
using System.Text.RegularExpressions;
using UglyToad.PdfPig.Content;
using ValraLin.PDF;

namespace ValraLin.PDF.Tests;

public class InvoiceDocumentTests
{
    [Fact]
    public void ValraLinInvoiceShowsTitleAddresseeInvoiceDataAndFooter()
    {
        var document = InvoicePdf.New();
        document.Lines.Add(InvoicePdf.Line("Advieswerk", 2, 45.50m));
        document.Lines.Add(InvoicePdf.Line("Installatie"));

        var page = Assert.Single(InvoicePdf.Pages(document));

        // The title is drawn right before the addressee block.
        Assert.Contains("FactuurAan:Bakkerij De Korenschoof", page);
        Assert.Contains("Molenweg 3", page);
        Assert.Contains("2611 CD  Delft", page);
        Assert.Contains("Factuurnummer: 2026-0042", page);
        Assert.Contains("Factuurdatum: 01-12-2026", page);
        // Expiration: the invoice date plus the relation's 14 days of TermOfPayment.
        Assert.Contains("Vervaldatum: 15-12-2026", page);
        Assert.Contains("Referentie: PO-7781", page);
        Assert.Contains("Omschrijving: Onderhoud december", page);
        Assert.Contains("Advieswerk", page);
        Assert.Contains("Installatie", page);
        Assert.Contains("Adres: Havenstraat 12 - 3011 AB - Rotterdam", page);
        Assert.Contains("Tel: 010-1234567 - Email: info@valralin.example - Website: www.valralin.example", page);
        Assert.Contains("KvK: 12345678 - BTW: NL001234567B01 - IBAN: NL91ABNA0417164300", page);
    }

    [Fact]
    public void SelnerixFooterShowsTheBigNumberWhereValraLinShowsBtw()
    {
        // With the other SelectedCompany value and the same company data, the footer shows
        // BigNumber in the place of TaxNumber.
        var document = InvoicePdf.New(SelectedCompany.Selnerix);
        document.Lines.Add(InvoicePdf.Line("Consult"));

        var page = Assert.Single(InvoicePdf.Pages(document));

        Assert.Contains("FactuurAan:Bakkerij De Korenschoof", page);
        Assert.Contains("Consult", page);
        Assert.Contains("KvK: 12345678 - BIG: 99887766501 - IBAN: NL91ABNA0417164300", page);
        Assert.DoesNotContain("BTW: NL001234567B01", page);
    }

    [Fact]
    public void EnglishGivesEnglishLabelsAndSortableDates()
    {
        var document = InvoicePdf.New();
        // Switching the language changes the labels and moves the dates from day-month-year to
        // year-month-day.
        document.TemplateLanguage = TemplateLanguage.English;
        document.Lines.Add(InvoicePdf.Line("Consult"));

        var page = Assert.Single(InvoicePdf.Pages(document));

        Assert.Contains("InvoiceTo:Bakkerij De Korenschoof", page);
        Assert.Contains("Invoicenumber: 2026-0042", page);
        Assert.Contains("Invoice date: 2026-12-01", page);
        Assert.Contains("Expiration date: 2026-12-15", page);
        Assert.Contains("Reference: PO-7781", page);
        Assert.DoesNotContain("Factuurnummer", page);
    }

    [Fact]
    public void RowsThatDoNotFitGoOnToFurtherPagesWithAShortHeader()
    {
        var document = InvoicePdf.New();
        // Fifty lines at 10 with 21 % VAT total 500 plus 105, which the 605,00 on the last page
        // checks.
        InvoicePdf.AddLines(document, 50);

        var pages = InvoicePdf.Pages(document);

        Assert.Equal(3, pages.Count);
        var all = string.Concat(pages);
        for (var i = 1; i <= 50; i++)
        {
            // Each line appears exactly once across all pages, so no row is repeated or dropped at
            // a break.
            Assert.Single(Regex.Matches(all, $"Regel {i:00}"));
        }

        Assert.All(pages.Skip(1), page =>
        {
            // Following pages carry only the number and the date, drawn next to each other, and no
            // expiration date.
            Assert.Contains("Factuurnummer: 2026-0042Factuurdatum: 01-12-2026", page);
            Assert.DoesNotContain("Vervaldatum", page);
        });
        // Only the last page holds the totals.
        Assert.Equal([false, false, true], pages.Select(page => page.Contains("Totaal incl BTW:€ 605,00")));
    }

    [Fact]
    public void TotalsGoToAFurtherPageWhenTheyDoNotFitUnderTheLastRow()
    {
        var document = InvoicePdf.New();
        // Fifteen rows still fit on the first page but leave no room for the totals, which move
        // alone to the second: 150 plus 31,50 VAT is 181,50.
        InvoicePdf.AddLines(document, 15);

        var pages = InvoicePdf.Pages(document);

        Assert.Equal(2, pages.Count);
        Assert.Contains("Regel 15", pages[0]);
        Assert.DoesNotContain("Totaal", pages[0]);
        Assert.DoesNotContain("Regel", pages[1]);
        Assert.Contains("Totaal incl BTW:€ 181,50", pages[1]);
    }

    [Theory]
    [InlineData("CONCEPT", 250)]
    // Longer than 7 characters: (250 / 13) * 7 in whole numbers.
    [InlineData("VERTROUWELIJK", 133)]
    public void WatermarkIsDiagonalTextSizedByItsLength(string watermark, double size)
    {
        var document = InvoicePdf.New();
        document.Watermark = watermark;
        document.Lines.Add(InvoicePdf.Line("Consult"));

        var letters = Diagonal(Assert.Single(InvoicePdf.Read(document)));

        // The diagonal letters, in order, spell the watermark and nothing else.
        Assert.Equal(watermark, string.Concat(letters.Select(l => l.Value)));
        // CONCEPT has seven letters and keeps the full 250 points; each letter may differ by half
        // a point.
        Assert.All(letters, letter => Assert.Equal(size, letter.PointSize, 0.5));
    }

    [Fact]
    public void WatermarkStandsOnEveryPageAndAnEmptyOneDrawsNothing()
    {
        var marked = InvoicePdf.New();
        marked.Watermark = "CONCEPT";
        // Thirty lines take two pages, so the mark has to be drawn on each page, not once.
        InvoicePdf.AddLines(marked, 30);
        var empty = InvoicePdf.New();
        empty.Watermark = string.Empty;
        InvoicePdf.AddLines(empty, 30);

        var markedPages = InvoicePdf.Read(marked);
        var emptyPages = InvoicePdf.Read(empty);

        Assert.Equal(2, markedPages.Count);
        Assert.All(markedPages, page => Assert.Equal("CONCEPT", string.Concat(Diagonal(page).Select(l => l.Value))));
        Assert.Equal(2, emptyPages.Count);
        // An empty watermark leaves no rotated letters at all.
        Assert.All(emptyPages, page => Assert.Empty(Diagonal(page)));
    }

    private static List<Letter> Diagonal(Page page)
    {
        // TextOrientation.Other marks letters that are neither horizontal nor turned a quarter or
        // half turn, which on these pages are only the watermark's.
        return page.Letters.Where(letter => letter.TextOrientation == TextOrientation.Other).ToList();
    }
}
