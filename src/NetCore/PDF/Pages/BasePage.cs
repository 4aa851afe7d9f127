/*
 * Base class for invoice pages. The constructor fixes the size to A4 and takes the owning document
 * and its watermark. Header, footer and margin sizes are plain settable values, and the content
 * area is derived from them. The painters grow HeaderHeight and set FooterHeight as they draw, so
 * ContentHeight and ContentRect shift with them.
 */
namespace ValraLin.NetCore.PDF.Pages
{
    using ValraLin.NetCore.PDF.Core;
    using ValraLin.NetCore.PDF.Core.Dictionaries;
    using ValraLin.NetCore.PDF.Core.Enums;
    using ValraLin.NetCore.PDF.Models;
    using ValraLin.NetCore.PDF.Styling;

    internal abstract class BasePage : PPage
    {
        #region Construction

        protected BasePage(BaseDocument document)
            : base()
        {
            Size = PPageSize.A4;
            Parent = document;
            Watermark = document.Watermark;
        }

        #endregion

        #region Methods

        public virtual void InitializePainter()
        {
            // AddPainter returns null when SelectedCompany matches no case, and then Painter stays
            // null.
            Painter = this.AddPainter();
        }

        #endregion

        #region Properties

        public string Watermark { get; set; }

        public BaseDocument Parent { get; internal set; }

        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public BasePagePainter Painter { get; private set; }

        public double HeaderHeight { get; set; }

        public double FooterHeight { get; set; }

        /// <summary>
        /// For example, with Height 800, HeaderHeight 200 and FooterHeight 76, ContentHeight is
        /// 524, and ContentRect starts 200 from the top.
        /// </summary>
        public double ContentHeight => Height - HeaderHeight - FooterHeight;

        public double MarginLeft { get; set; }

        public double MarginRight { get; set; }

        public double ContentWidth => Width - MarginLeft - MarginRight;

        public DRectangle ContentRect => new DRectangle(MarginLeft, HeaderHeight, ContentWidth, ContentHeight);

        #endregion
    }
}
