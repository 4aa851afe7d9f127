/*
 * Defines the A4 page base that every rendered page derives from, plus the selection of its
 * painter. A page copies the title and watermark from its parent document and creates its painter
 * lazily on first use. The painter then changes HeaderHeight and FooterHeight while drawing.
 * ContentHeight, ContentWidth and ContentRect are computed on every read from those values, so
 * they only describe the free area correctly after the header and footer have been painted.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ValraLin.NetCore.Internal.Styling;
using ValraLin.NetCore.PDF.Core;
using ValraLin.NetCore.PDF.Core.Dictionaries;
using ValraLin.NetCore.PDF.Core.Enums;
using ValraLin.NetCore.PDF.Models;

namespace ValraLin.NetCore.Internal.Pages
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Blocker Bug", "S4210:Classes directly extending \"Attribute\" should be \"Sealed\"", Justification = "<Pending>")]
    internal abstract class BasePage : PPage
    {
        protected BasePage(BaseDocument document)
        {
            Size = PPageSize.A4;
            Parent = document;
            Title = document.Info.Title;
            Watermark = document.Watermark;
        }

        public string Title { get; }
        public string Watermark { get; }
        public BaseDocument Parent { get; }

        private BasePagePainter? _painter = null!;

        /// <summary>
        /// The painter is created on the first read and then reused, so every drawing call on one
        /// page shares one PGraphics.
        /// </summary>
        [DisallowNull]
        public virtual BasePagePainter Painter => _painter ?? (_painter = this.AddPainter());

        public double HeaderHeight { get; set; }
        public double FooterHeight { get; set; }
        /// <summary>
        /// Example: if the page height is H, the header is 320 and the footer is 68, then
        /// ContentHeight is H minus 388.
        /// </summary>
        public double ContentHeight => base.Height - HeaderHeight - FooterHeight;

        public double MarginLeft { get; set; }
        public double MarginRight { get; set; }
        public double ContentWidth => base.Width - MarginLeft - MarginRight;
        /// <summary>
        /// The rectangle starts below the header and inside the left margin; its origin is in page
        /// coordinates.
        /// </summary>
        public DRectangle ContentRect
        {
            get
            {
                return new DRectangle(
                    MarginLeft,
                    HeaderHeight,
                    ContentWidth,
                    ContentHeight
                );
            }
        }
    }

    internal static class BasePageExtensions
    {
        [SuppressMessage("Major Code Smell", "S2259:Null pointers should not be dereferenced", Justification = "<Pending>")]
        public static BasePagePainter AddPainter(this BasePage page)
        {
            switch (page.Parent.Style.SelectedCompany)
            {
                case SelectedCompany.ValraLin: 
                    return new ValraLinPagePainter(page); 
                case SelectedCompany.Selnerix: 
                    return new SelnerixPagePainter(page);
                default: throw new NotImplementedException();
            }
        }
    }
}
