/*
 * Provides the document base. Company holds the issuer, printed in the footer and deciding UseTax,
 * and Relation holds the recipient, printed in the address and giving the payment term. The
 * constructor fills in empty models and the company style.
 */
using System.Diagnostics.CodeAnalysis;

using ValraLin.NetCore.PDF.Core.BaseObjects;
using ValraLin.NetCore.PDF.Core.Catalog;

namespace ValraLin.NetCore.PDF.Models
{
    public class BaseDocument : PDocument
    {
        public string Watermark { get; set; } = string.Empty;

        public BaseDocument(SelectedCompany company)
        {
            MetaData = new();
            Relation = new();
            Company = new();
            // Style is resolved once here, from the chosen company, and pages read SelectedCompany
            // from it to pick their painter.
            Style = Internal.Models.DocumentStyle.Get(company);
        }

        [DisallowNull]
        internal Internal.Models.DocumentStyle Style { get; private set; } = null!;
        public Company Company { get; set; }
        public Company Relation { get; set; }
        public DocumentMetaData MetaData { get; set; }
    }
}
