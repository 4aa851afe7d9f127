/*
 * Plain invoice data. Date decides whether line dates are printed, ChargeKilometers turns on
 * mileage rows, and Number, Reference and Name appear in the page header.
 */
namespace ValraLin.PDF.Models;

public class Invoice
{
    public int Year { get; set; }
    public string Number { get; set; }

    public DateTime Date { get; set; }

    public string Name { get; set; }

    public int BankAccountRecords { get; set; }

    public float Money { get; set; }

    public float VAT { get; set; }

    public float TotalMoney { get; set; }

    public string Reference { get; set; }

    public string Description { get; set; }

    public bool ChargeKilometers { get; set; }

    public byte[] Document { get; set; }

    public Stream Stream { get; set; }
}
