namespace ValraLin.NetCore.PDF.Pages
{
    using ValraLin.NetCore.PDF.Styling;

    internal static class BasePageExtensions
    {
        /// <summary>
        /// Produces BasePagePainter instances based on selected company.
        /// </summary>
        /// <param name="page"></param>
        /// <returns>
        /// Returns a new instance of BasePagePainter and sub classes. 
        /// Returns <see langword="null"/> if no instance could be returned.
        /// </returns>
        public static BasePagePainter AddPainter(this BasePage page) => page.Parent.Style.SelectedCompany switch
        {
            SelectedCompany.ValraLin => new ValraLinPagePainter(page),
            SelectedCompany.Selnerix => new SelnerixPagePainter(page),
            _ => null,
        };
    }
}
