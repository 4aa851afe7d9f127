/*
 * Base for generated documents. It holds the issuing Company, the Relation, the template language
 * and the watermark, and chooses a DocumentStyle from the selected company when it is constructed.
 * Style has no setter, so it stays fixed afterwards, and both constructors start with empty
 * Company objects.
 */
using ValraLin.NetCore.PDF.Core.BaseObjects;
using ValraLin.NetCore.PDF.Models;

namespace ValraLin.NetCore.PDF.Templating.Models;

public abstract class BaseDocument : PDocument
{
    protected BaseDocument()
    {
        Relation = new Company();
        Company = new Company();

        // Without a selected company, the ValraLin style is used.
        Style = DocumentStyle.Get(SelectedCompany.ValraLin);
    }
    protected BaseDocument(SelectedCompany selectedCompany)
    {
        Relation = new Company();
        Company = new Company();

        Style = DocumentStyle.Get(selectedCompany);
    }
    internal DocumentStyle Style { get; }
    public TemplateLanguage TemplateLanguage { get; set; }
    public Company Company { get; set; }
    public Company Relation { get; set; }
    public string Watermark { get; set; }
}
