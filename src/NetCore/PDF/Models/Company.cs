/*
 * Holds the contact, bank and tax details of one party. The same type is used for the issuing
 * company and the invoice recipient. Strings start empty, so the footer and address text get empty
 * fields rather than null. TermOfPayment is a number of days added to the invoice date.
 */
using System.Diagnostics.CodeAnalysis;

namespace ValraLin.NetCore.PDF.Models
{
    public class Company
    {
        public string Street { get; set; } = string.Empty;
        public string ZipCode { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public string Phone { get; set; } = string.Empty;
        public string BankAccount { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string BigNumber { get; set; } = string.Empty;
        public string Number { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Salutation { get; set; } = string.Empty;
        public bool UseTax { get; set; }
        public string WebSite { get; set; } = string.Empty;
        public string RegistrationNumber { get; set; } = string.Empty;
        public string TaxNumber { get; set; } = string.Empty;
        public int TermOfPayment { get; set; } = 0;
    }
}
