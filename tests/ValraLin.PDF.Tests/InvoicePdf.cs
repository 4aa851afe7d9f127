using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using ValraLin.PDF;
using ValraLin.PDF.Models;

namespace ValraLin.PDF.Tests;

/// <summary>
/// Builds an invoice document as a caller fills it, and reads the saved PDF back page by page.
/// </summary>
internal static class InvoicePdf
{
    public static readonly DateTime InvoiceDate = new(2026, 12, 1);

    public static InvoiceDocument New(SelectedCompany company = SelectedCompany.ValraLin, bool useTax = true)
    {
        return new InvoiceDocument(company)
        {
            TemplateLanguage = TemplateLanguage.Dutch,
            Company = new Company
            {
                Name = "ValraLin B.V.", Street = "Havenstraat 12", ZipCode = "3011 AB", City = "Rotterdam",
                Phone = "010-1234567", Email = "info@valralin.example", WebSite = "www.valralin.example",
                RegistrationNumber = "12345678", TaxNumber = "NL001234567B01", BigNumber = "99887766501",
                BankAccount = "NL91ABNA0417164300", UseTax = useTax
            },
            Relation = new Company
            {
                Name = "Bakkerij De Korenschoof", Salutation = "t.a.v. J. de Vries", Street = "Molenweg 3",
                ZipCode = "2611 CD", City = "Delft", TermOfPayment = 14
            },
            Data = new Invoice
            {
                Number = "2026-0042", Date = InvoiceDate, Name = "Onderhoud december", Reference = "PO-7781"
            }
        };
    }

    public static InvoiceRecord Line(string name, decimal amount = 1, decimal money = 10, float vat = 21)
    {
        return new InvoiceRecord
        {
            Date = InvoiceDate, Name = name, Amount = amount, Money = money, VatPercentage = vat
        };
    }

    public static List<Page> Read(InvoiceDocument document)
    {
        using var stream = new MemoryStream();
        document.Create().Save(stream);
        return PdfDocument.Open(stream.ToArray()).GetPages().ToList();
    }

    /// <summary>
    /// The text of each page in drawing order: each drawn string stands whole.
    /// </summary>
    public static List<string> Pages(InvoiceDocument document)
    {
        return Read(document).Select(page => page.Text).ToList();
    }

    /// <summary>
    /// Adds lines named "Regel 01", "Regel 02" … on the invoice date.
    /// </summary>
    public static void AddLines(InvoiceDocument document, int count)
    {
        for (var i = 1; i <= count; i++)
        {
            document.Lines.Add(Line($"Regel {i:00}"));
        }
    }
}
