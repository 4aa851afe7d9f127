/*
 * Formats counts, whole numbers, amounts, percentages, dates and file sizes as strings using the
 * nl-NL culture, and parses amount text back into a decimal. Most overloads return "0" for null
 * input, while the decimal Bedrag formats null as zero and Datum returns an empty string for
 * DateTime.MinValue.
 */
using System.Globalization;

namespace ValraLin.NetCore.PDF.Layout;

internal static class Toon
{
    private static readonly CultureInfo Dutch = new("nl-NL");

    public static string Aantal(decimal? aantal)
    {
        if (aantal == null)
            return "0";

        // Two decimals with a comma separator, so 3.5 becomes "3,50".
        return aantal.Value.ToString("F2", Dutch);
    }

    public static string Aantal(float? aantal)
    {
        if (aantal == null)
            return "0";

        return aantal.Value.ToString("F2", Dutch);
    }

    public static string Aantal(long? aantal)
    {
        if (aantal == null)
            return "0";

        return aantal.Value.ToString("F2", Dutch);
    }

    /// <summary>
    /// Null and zero both give "0", or "" when withezero is false. Other values are rounded to
    /// whole numbers.
    /// </summary>
    public static string Nummer(double? aantal, bool withezero = true)
    {
        if (aantal == null || aantal.Value.Equals(0D))
        {
            if (!withezero)
                return "";
            return "0";
        }

        return aantal.Value.ToString("F0", Dutch);
    }

    public static string Getal(decimal bedrag)
    {
        // The cast to int drops the fraction, so 12.9 becomes "12". The conversion to text uses
        // the current culture, not Dutch.
        return ((int)Safe.Decimal(bedrag)).ToString();
    }

    public static decimal Decimaal(string text)
    {
        // When both separators are present, dots are treated as thousands separators and removed,
        // so "1.234,56" becomes "1234,56" before the currency signs are stripped.
        if (text.Contains(".") && text.Contains(","))
            text = text.Replace(".", "");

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
        if (bedrag == null)
            return "0";

        // C0 formats with the culture's currency symbol and no decimals, and F0 gives the bare
        // whole number.
        return witheuro ? bedrag.Value.ToString("C0", Dutch) : bedrag.Value.ToString("F0", Dutch);
    }

    public static string Bedrag(decimal? bedrag, bool witheuro = true)
    {
        // Unlike the int and double overloads, null here is formatted as a zero amount rather than
        // returned as "0".
        bedrag ??= new decimal();

        return witheuro ? bedrag.Value.ToString("C2", Dutch) : bedrag.Value.ToString("F2", Dutch);
    }

    public static string Bedrag(double? bedrag, bool witheuro = true)
    {
        if (bedrag == null)
            return "0";

        return witheuro ? bedrag.Value.ToString("C2", Dutch) : bedrag.Value.ToString("F2", Dutch);
    }

    public static string Datum(DateTime datum)
    {
        if (datum == DateTime.MinValue)
            return string.Empty;

        return datum.ToString("d MMM yyyy", Dutch);
    }

    public static string BestandGrootte(long? size)
    {
        if (size == null || size == 0)
            return "0 kB";

        var tmpsize = Safe.Long(size);
        // Sizes under 1024 are shown in bytes and sizes under 1024 × 1024 in whole kB. Larger
        // sizes use MB with one decimal, so 2,000,000 gives "1,9 MB".
        if (tmpsize < 1024)
            return $"{tmpsize} B";

        if (size / 1024 < 1024)
            return $"{tmpsize / 1024:N0} kB";

        return (tmpsize / 1024d / 1024d).ToString("N1", Dutch) + " MB";
    }
}
