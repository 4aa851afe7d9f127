/*
 * Enums choosing the company and template language, with explicit language values.
 */
namespace ValraLin.PDF
{
    public enum SelectedCompany
    {
        ValraLin,
        Selnerix
    }
    public enum TemplateLanguage
    {
        Dutch = 31,
        English = 1,
    }

}
