/*
 * Plain data for a company or relation. UseTax adds the VAT column to invoice tables, and
 * TermOfPayment is the number of days added to the invoice date to get the expiration date.
 */
namespace ValraLin.PDF.Models;

public class Company
{
    public string Street { get; set; }
    public string ZipCode { get; set; }
    public string City { get; set; }
    public string Phone { get; set; }
    public string BankAccount { get; set; }
    public string Email { get; set; }
    public string BigNumber { get; set; }
    public bool UseTax { get; set; }
    public string Number { get; set; }
    public string Name { get; set; }
    public string Salutation { get; set; }
    public int TermOfPayment { get; set; }
    public string WebSite { get; set; }
    public string RegistrationNumber { get; set; }
    public string TaxNumber { get; set; }
}
