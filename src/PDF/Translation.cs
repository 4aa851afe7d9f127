/*
 * Gives invoice labels and date strings for a template language. Dutch gets Dutch text, and every
 * other language falls back to English.
 */
namespace ValraLin.PDF;

internal static class Translation
{
    public static string InvoiceNumber(TemplateLanguage language)
    {
        return language == TemplateLanguage.Dutch
            ? "Factuurnummer"
            : "Invoicenumber";
    }

    public static string InvoiceDate(TemplateLanguage language)
    {
        return language == TemplateLanguage.Dutch
            ? "Factuurdatum"
            : "Invoice date";
    }

    public static string ExpirationDate(TemplateLanguage language)
    {
        return language == TemplateLanguage.Dutch
            ? "Vervaldatum"
            : "Expiration date";
    }

    public static string Reference(TemplateLanguage language)
    {
        return language == TemplateLanguage.Dutch
            ? "Referentie"
            : "Reference";
    }

    public static string To(TemplateLanguage language)
    {
        return language == TemplateLanguage.Dutch
            ? "Aan"
            : "To";
    }

    /// <summary>
    /// Dutch dates read day-month-year as dd-MM-yyyy, and all other languages use year-first
    /// yyyy-MM-dd.
    /// </summary>
    public static string Format(TemplateLanguage language, DateTime date)
    {
        return language == TemplateLanguage.Dutch
            ? date.ToString("dd-MM-yyyy")
            : date.ToString("yyyy-MM-dd");
    }

    internal static string Invoice(TemplateLanguage language)
    {
        return language == TemplateLanguage.Dutch
            ? "Factuur"
            : "Invoice";
    }

    internal static string Description(TemplateLanguage language)
    {
        return language == TemplateLanguage.Dutch
            ? "Omschrijving"
            : "Description";
    }
}
