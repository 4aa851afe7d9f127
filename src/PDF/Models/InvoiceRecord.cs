/*
 * One invoice line whose totals are derived on each read.
 */
namespace ValraLin.PDF.Models;

public class InvoiceRecord
{
    public Guid RootId { get; set; }

    /// <summary>
    /// Amount 3 and Money 50 give 150; at 21 percent TotalVat is 31.50 and TotalMoneyInclVat is
    /// 181.50.
    /// </summary>
    public decimal TotalMoney => Amount * Money;
    public decimal TotalVat => TotalMoney * ((decimal)VatPercentage / 100);
    public decimal TotalMoneyInclVat => TotalMoney + TotalVat;

    public bool Printed { get; set; }

    public DateTime Date { get; set; }

    public string Name { get; set; }

    public decimal Amount { get; set; }

    public decimal Money { get; set; }

    public float VatPercentage { get; set; }

    public float Kilometers { get; set; }

    public string Description { get; set; }
}
