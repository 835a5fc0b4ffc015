using System.Text.RegularExpressions;

namespace Selvovan.Standoff.Core {
  public static class DecimalExtensions {
    private static readonly Regex regexLocalizedDecimalN2;
    private static readonly Regex regexAllDigits;
    private static readonly Regex regexAllNotDigits;

    /// <summary>
    /// Returns an int percentage, rounded, comparing comparable against original.
    /// </summary>
    public static int RoundedPercentageDifference(this decimal original, decimal comparable) {
      return 0;
    }

    public static bool HasDecimal(this decimal @decimal) {
      return false;
    }

    static DecimalExtensions() {
    }

    /// <summary>
    /// N0 formats with no fractional digits, N2 with two, and each result goes into the localized
    /// price template.
    /// </summary>
    public static string ToLocalizedPriceN0Format(this decimal @decimal, string localizedPriceTemplate) {
      return null;
    }

    public static string ToLocalizedPriceN2Format(this decimal @decimal, string localizedPriceTemplate) {
      return null;
    }

    private static string ToLocalizedString(this decimal @decimal, string localizedTemplate, string format) {
      return null;
    }
  }
}
