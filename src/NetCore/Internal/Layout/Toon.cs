/*
 * Formats quantities, amounts, percentages, dates and file sizes as nl-NL text for invoice cells,
 * and turns amount text back into a decimal through Safe.Decimal.
 */
using System;
using System.Globalization;

namespace ValraLin.NetCore.Internal.Layout;

internal static class Toon
{
    private static readonly CultureInfo Dutch = new CultureInfo("nl-NL");

    public static string Aantal(decimal? aantal)
    {
        return !aantal.HasValue ? "0" : aantal.Value.ToString("F2", Dutch);
    }

    public static string Aantal(float? aantal)
    {
        return !aantal.HasValue ? "0" : aantal.Value.ToString("F2", Dutch);
    }

    public static string Aantal(long? aantal)
    {
        return !aantal.HasValue ? "0" : aantal.Value.ToString("F2", Dutch);
    }

    public static string Nummer(double? aantal, bool withezero = true)
    {
        // Null and zero print "0", or an empty string when withezero is false; any other value is
        // rounded to a whole number.
        return !aantal.HasValue || aantal.Value.Equals(0) ? withezero ? "0" : "" : aantal.Value.ToString("F0", Dutch);
    }

    public static string Getal(decimal bedrag)
    {
        // The int cast drops the fraction of the value that Safe.Decimal returns, so 12.9 becomes
        // "12".
        return ((int) Safe.Decimal(bedrag)).ToString();
    }

    public static decimal Decimaal(string text)
    {
        // When both separators appear, the dots are taken as thousands separators and removed, so
        // "1.234,56" becomes "1234,56" before the currency signs are stripped.
        if (text.Contains(".") && text.Contains(","))
        {
            text = text.Replace(".", "");
        }

        return Safe.Decimal(text.Replace("€", "").Replace("$", ""));
    }

    public static string Percentage(decimal value)
    {
        return value.ToString("F1", Dutch) + " %";
    }

    public static string Percentage(float value)
    {
        return value.ToString("F1", Dutch) + " %";
    }

    public static string Bedrag(int? bedrag, bool witheuro = true)
    {
        // A null int prints a plain "0", while the decimal overload below treats null as 0 and
        // still formats it with the currency pattern.
        return !bedrag.HasValue ? "0" : witheuro ? bedrag.Value.ToString("C0", Dutch) : bedrag.Value.ToString("F0", Dutch);
    }

    public static string Bedrag(decimal? bedrag, bool witheuro = true)
    {
        return witheuro ? (bedrag ?? 0).ToString("C2", Dutch) : (bedrag ?? 0).ToString("F2", Dutch);
    }

    public static string Bedrag(double? bedrag, bool witheuro = true)
    {
        return !bedrag.HasValue ? "0" : witheuro ? bedrag.Value.ToString("C2", Dutch) : bedrag.Value.ToString("F2", Dutch);
    }

    public static string DatumLang(DateTime datum)
    {
        // DateTime.MinValue stands for no date and prints as an empty string.
        return datum == DateTime.MinValue ? string.Empty : datum.ToString("d MMM yyyy", Dutch);
    }

    public static string BestandGrootte(long? size)
    {
        if (size == null || size == 0)
        {
            return "0 kB";
        }

        var oSize = Safe.Long(size);
        if (oSize < 1024)
        {
            return $"{oSize} B";
        }

        // kB values come from integer division, so 5000 bytes print "4 kB".
        if (size / 1024 < 1024)
        {
            return $"{oSize / 1024:N0} kB";
        }

        // One decimal with a Dutch comma, e.g. 1 992 294 bytes prints "1,9 MB".
        return (oSize / 1024d / 1024d).ToString("N1", Dutch) + " MB";
    }
}
