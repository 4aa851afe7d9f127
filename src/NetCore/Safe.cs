using System.Globalization;

namespace ValraLin.NetCore;

/// <summary>
/// Conversions that never throw: null, or text that is no number, gives 0.
/// </summary>
public static class Safe
{
    public static decimal Decimal(decimal? value)
    {
        return value ?? 0m;
    }

    /// <summary>
    /// Takes a comma or a dot as the decimal separator.
    /// </summary>
    public static decimal Decimal(string? text)
    {
        return decimal.TryParse(text?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture,
            out var result)
            ? result
            : 0m;
    }

    public static long Long(long? value)
    {
        return value ?? 0L;
    }
}
