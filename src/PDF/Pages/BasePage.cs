/*
 * Sets up an A4 invoice page from its document's language and watermark and attaches a
 * company-specific painter. The content area is derived on each read from the margins and the
 * header and footer heights. Painters change those heights while drawing, so the content area must
 * be read after they do.
 */
using ValraLin.PDF.Core;
using ValraLin.PDF.Core.Dictionaries;
using ValraLin.PDF.Core.Enums;
using ValraLin.PDF.Styling;
using ValraLin.PDF.Templating.Models;

namespace ValraLin.PDF.Pages;

internal abstract class BasePage : PPage
{
    protected BasePage(BaseDocument document)
    {
        Size = PPageSize.A4;
        Parent = document;
        Language = document.TemplateLanguage;
        Watermark = document.Watermark;
    }

    public virtual void InitializePainter()
    {
        Painter = this.AddPainter();
    }

    public string Watermark { get; set; }

    public BaseDocument Parent { get; internal set; }

    public BasePagePainter Painter { get; private set; }

    public TemplateLanguage Language { get; }

    public double HeaderHeight { get; set; }
    public double FooterHeight { get; set; }
    public double ContentHeight => Height - HeaderHeight - FooterHeight;

    public double MarginLeft { get; set; }

    public double MarginRight { get; set; }
    public double ContentWidth => Width - MarginLeft - MarginRight;
    public DRectangle ContentRect => new(MarginLeft, HeaderHeight, ContentWidth, ContentHeight);
}

internal static class BasePageExtensions
{
    /// <summary>
    /// Chooses the painter by the document style's selected company; for an unmatched value it
    /// returns null, which leaves Painter unset.
    /// </summary>
    public static BasePagePainter AddPainter(this BasePage page)
    {
        switch (page.Parent.Style.SelectedCompany)
        {
            case SelectedCompany.ValraLin:
                return new ValraLinPagePainter(page);
            case SelectedCompany.Selnerix:
                return new SelnerixPagePainter(page);
        }

        return null;
    }
}
