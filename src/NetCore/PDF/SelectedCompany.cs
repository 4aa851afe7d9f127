/*
 * Enumerates the companies that can be selected, numbered from zero.
 */
namespace ValraLin.NetCore.PDF;

public enum SelectedCompany
{
    ValraLin = 0,
    Selnerix = 1,
}
