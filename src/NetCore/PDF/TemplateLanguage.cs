/*
 * Template languages as an enum, each value given by a character literal.
 */
namespace ValraLin.NetCore.PDF;

public enum TemplateLanguage
{
    Dutch = '\u001f',
    English = '\u0001',
}
