/*
 * Holds the data every document shares: the style chosen for the selected company when the
 * document is built, the template language, and two company records. Company is the sender shown
 * in the footer; Relation is the recipient, whose payment term sets the due date.
 */
using ValraLin.PDF.Core.BaseObjects;

namespace ValraLin.PDF.Templating.Models;

public abstract class BaseDocument : PDocument
{
    protected BaseDocument(SelectedCompany selectedCompany)
    {
        Relation = new PDF.Models.Company();
        Company = new PDF.Models.Company();
        Style = DocumentStyle.Get(selectedCompany);
    }

    #region Page elements

    #region Page elements

    internal DocumentStyle Style { get; }
    public TemplateLanguage TemplateLanguage { get; set; }

    #endregion

    public PDF.Models.Company Company { get; set; }
    public PDF.Models.Company Relation { get; set; }
    public string? Watermark { get; set; }

    #endregion
}
