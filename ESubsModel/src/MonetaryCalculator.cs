/*
 * Rounds and compares money amounts held as decimal, double or string. Double inputs are first
 * clamped into decimal range by ConvertWithCap. The decimal-returning helpers round half away from
 * zero, while the string-returning and string-parsing helpers use Math.Round's default
 * half-to-even rounding.
 */
using System;
using System.Globalization;

namespace ESubs.Model;

public static class MonetaryCalculator
{
    private static readonly decimal Zero = decimal.Zero;
    private static readonly double MaxDecimalAsDouble = (double) decimal.MaxValue;
    private static readonly double MinDecimalAsDouble = (double) decimal.MinValue;

    /// <summary>
    /// Half-to-even: 2.5 gives "2" and 3.5 gives "4", formatted in the current culture.
    /// </summary>
    public static string ToNearestWholePoundString(decimal amount)
    {
        return Math.Round(amount).ToString(CultureInfo.CurrentCulture);
    }

    public static decimal ToNearestWholePound(double amount)
    {
        // Away from zero: 2.5 gives 3.00 and -2.5 gives -3.00.
        return decimal.Parse(Math.Round(ConvertWithCap(amount), 0, MidpointRounding.AwayFromZero)
            .ToString("0.00"));
    }

    public static decimal ToNearestPenny(decimal amount)
    {
        return decimal.Parse(Math.Round(amount, 2, MidpointRounding.AwayFromZero).ToString("0.00"));
    }

    public static decimal ToNearestPenny(this double amount)
    {
        return ToNearestPenny(ConvertWithCap(amount));
    }

    public static double ToNearestPenny(string amount)
    {
        return string.IsNullOrEmpty(amount) ? 0 : Math.Round(Convert.ToDouble(amount), 2);
    }

    public static string ToNearestPennyString(double amount)
    {
        return Math.Round(amount, 2).ToString("0.00");
    }

    /// <summary>
    /// Both sides are rounded half away from zero before comparing, e.g. 1.004 and 0.996 both
    /// become 1.00 and count as equal.
    /// </summary>
    public static bool EqualToNearestPenny(double amount1, double amount2)
    {
        return ToNearestPenny(amount1) == ToNearestPenny(amount2);
    }

    public static bool AtLeastAPenny(decimal value)
    {
        // Rounding happens first, so 0.005 counts (it becomes 0.01) but 0.004 does not, and any
        // negative value fails.
        return ToNearestPenny(value) >= .01m;
    }

    public static bool AtLeastAPound(decimal value)
    {
        return Math.Round(value, 0, MidpointRounding.AwayFromZero) >= 1;
    }

    public static bool IsNonNegative(this decimal value)
    {
        return value >= Zero;
    }

    public static bool IsPositive(decimal value)
    {
        return value > Zero;
    }

    /// <summary>
    /// Values at or beyond decimal's range are clamped to decimal.MaxValue or MinValue instead of
    /// letting Convert.ToDecimal throw OverflowException.
    /// </summary>
    private static decimal ConvertWithCap(double amount)
    {
        if (amount >= MaxDecimalAsDouble) return decimal.MaxValue;
        return amount <= MinDecimalAsDouble ? decimal.MinValue : Convert.ToDecimal(amount);
    }
}
