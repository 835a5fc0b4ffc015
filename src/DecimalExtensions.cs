/*
 * Decimal helpers for percentage change, fractional checks and price text. For prices, the sample
 * number inside a localized template is parsed for its separators and then replaced by the
 * formatted value.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace Selvovan.Standoff.Core {
  public static class DecimalExtensions {
    private static readonly Regex regexLocalizedDecimalN2;
    private static readonly Regex regexAllDigits;
    private static readonly Regex regexAllNotDigits;

    public static int RoundedPercentageDifference(this decimal original, decimal comparable) {
      // Banker's rounding applies: original 200 and comparable 250 give 25, and a raw result of
      // 2.5 rounds to 2. An original of zero throws DivideByZeroException.
      return (int)decimal.Round((comparable - original) * 100 / original);
    }

    public static bool HasDecimal(this decimal @decimal) {
      // The remainder by one is the fractional part, so 1.50 gives true and 2.00 gives false.
      return @decimal % 1 != 0;
    }

    static DecimalExtensions() {
      // Matches digits, then optional three-digit groups split by whitespace, dot or comma, then a
      // dot or comma and exactly two decimals.
      regexLocalizedDecimalN2 = new Regex(@"\d+(?:[\s.,]\d{3})*[.,]\d{2}");
      regexAllDigits = new Regex(@"\d+");
      regexAllNotDigits = new Regex(@"\D+");
    }

    public static string ToLocalizedPriceN0Format(this decimal @decimal, string localizedPriceTemplate) {
      return @decimal.ToLocalizedString(localizedPriceTemplate, "N0");
    }

    public static string ToLocalizedPriceN2Format(this decimal @decimal, string localizedPriceTemplate) {
      return @decimal.ToLocalizedString(localizedPriceTemplate, "N2");
    }

    private static string ToLocalizedString(this decimal @decimal, string localizedTemplate, string format) {
      var number = regexLocalizedDecimalN2.Match(localizedTemplate);
      // A template without a two-decimal sample number comes back unchanged, even for N0.
      if (!number.Success) return localizedTemplate;
      var digitGroups = regexAllDigits.Matches(number.Value);
      var separators = regexAllNotDigits.Matches(number.Value);
      // For "$1,234.56" the groups are 1, 234 and 56, so the decimal separator is "." and the
      // group separator is ",". "12,50" has only two groups, so it gets no group separator and ","
      // as decimal.
      var numberFormat = new NumberFormatInfo {
        NumberDecimalSeparator = separators[separators.Count - 1].Value,
        NumberGroupSeparator = digitGroups.Count > 2 ? separators[0].Value : ""
      };
      return localizedTemplate.Remove(number.Index, number.Length).Insert(number.Index, @decimal.ToString(format, numberFormat));
    }
  }
}
