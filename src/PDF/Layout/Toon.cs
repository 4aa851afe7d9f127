/*
 * Turns numbers, amounts, dates and file sizes into display text with Dutch (nl-NL) formatting, so
 * decimals use a comma and currency formats carry the euro sign. It also parses amount text back
 * into a decimal.
 */
#nullable enable
using ValraLin.NetCore;
using System;
using System.Globalization;

namespace ValraLin.PDF.Layout
{
    static class Toon
    {
        static readonly CultureInfo Dutch = new CultureInfo("nl-NL");

        /// <summary>
        /// Null gives a bare "0" while any value gets two decimals, so 3 becomes "3,00".
        /// </summary>
        public static string Aantal (decimal? aantal)
        {
            if (aantal == null) return "0";
            return aantal.Value.ToString("F2", Dutch);
        }
        public static string Aantal(float? aantal)
        {
            if (aantal == null) return "0";
            return aantal.Value.ToString("F2", Dutch);
        }

        public static string Aantal(long? aantal)
        {
            if (aantal == null) return "0";
            return aantal.Value.ToString("F2", Dutch);
        }

        /// <summary>
        /// Null and zero are treated alike: "0", or an empty string when withezero is false.
        /// </summary>
        public static string Nummer (double? aantal,  bool withezero = true)
        {
            if (aantal == null || aantal.Value.Equals(0)) 
                return withezero ? "0" : "";
            return aantal.Value.ToString("F0", Dutch);
        }

        /// <summary>
        /// The int cast drops the fraction, so 12.9 becomes "12".
        /// </summary>
        public static string Getal(decimal bedrag)
        {
            return ((int)Safe.Decimal(bedrag)).ToString();
        }

        /// <summary>
        /// When both separators appear, dots are taken as thousands separators and removed, so
        /// "1.234,56" becomes "1234,56" before the currency signs are stripped and Safe.Decimal
        /// parses it.
        /// </summary>
        public static decimal Decimaal(string text)
        {
            if (text.Contains(".") && text.Contains(","))
                text = text.Replace(".", "");
            return Safe.Decimal(
                text.Replace("€", "").Replace("$", ""));
        }

        public static string Percentage(decimal value)
        {
            return value.ToString("F1", Dutch) + " %";
        }

        public static string Percentage(float value)
        {
            return value.ToString("F1", Dutch) + " %";
        }

        public static string Bedrag (int? bedrag, bool witheuro = true)
        {

            return bedrag == null ? 
                "0" : witheuro ? 
                    bedrag.Value.ToString("C0", Dutch) : 
                    bedrag.Value.ToString("F0", Dutch);
        }
        /// <summary>
        /// Unlike the int and double overloads, null is treated as zero and formatted, so it keeps
        /// the euro sign and decimals.
        /// </summary>
        public static string Bedrag(decimal? bedrag, bool witheuro = true)
        {
            bedrag ??= 0;
            return witheuro ? bedrag.Value.ToString("C2", Dutch) : bedrag.Value.ToString("F2", Dutch);
        }



        public static string Bedrag(double? bedrag, bool witheuro = true)
        {
            return bedrag == null ?
                "0" : witheuro ? 
                    bedrag.Value.ToString("C2", Dutch) : 
                    bedrag.Value.ToString("F2", Dutch);
        }

        public static string Datum (DateTime datum)
        {
            // DateTime.MinValue stands for no date and prints as empty.
            if (datum == DateTime.MinValue)
                return string.Empty;
            return datum.ToString("d MMM yyyy", Dutch);
        }

        public static string BestandGrootte (long? size)
        {
            // Sizes are in 1024 steps. 1536 → "1 kB" (whole kB, rounded down); 3 145 728 → "3,0
            // MB" with the Dutch decimal comma.
            if (size == null | size == 0)
                return "0 kB";
            long k = Safe.Long(size);
            
            if (k < 1024)
            {
                return $"{k} B";
            }
            else if (size / 1024 < 1024)
            {
                // Integer division rounds down; the interpolation formats with the current
                // culture, not Dutch.
                return $"{k/ 1024:N0} kB";
            }
            return (k / 1024d / 1024d).ToString("N1", Dutch) + " MB";
        }

    }
}
