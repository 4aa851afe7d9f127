// Reads an invoice from a JSON file and writes it as a PDF:
// dotnet run --project examples/InvoiceExample -- <invoice.json> <output.pdf>
using System.Text.Json;
using System.Text.Json.Serialization;
using ValraLin.PDF;
using ValraLin.PDF.Models;

// Exactly two arguments are expected, the JSON input and the PDF path; anything else prints the
// usage and exits with 1.
if (args.Length != 2)
{
    Console.Error.WriteLine("usage: InvoiceExample <invoice.json> <output.pdf>");
    return 1;
}

// With the string enum converter, SelectedCompany and TemplateLanguage can be written in the JSON
// as member names rather than numbers.
var options = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };
var input = JsonSerializer.Deserialize<InvoiceInput>(File.ReadAllText(args[0]), options)!;

var document = new InvoiceDocument(input.SelectedCompany)
{
    TemplateLanguage = input.TemplateLanguage,
    Watermark = input.Watermark,
    Company = input.Company,
    Relation = input.Relation,
    Data = input.Data,
    Lines = input.Lines
};
// The output path is printed only after Save has returned.
document.Create().Save(args[1]);
Console.WriteLine(args[1]);
return 0;

internal record InvoiceInput(
    SelectedCompany SelectedCompany,
    TemplateLanguage TemplateLanguage,
    string? Watermark,
    Company Company,
    Company Relation,
    Invoice Data,
    List<InvoiceRecord> Lines);
