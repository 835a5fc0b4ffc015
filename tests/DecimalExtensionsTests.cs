/*
 * Tests the decimal extensions. The percentage change is taken relative to the first value, and
 * HasDecimal looks only at the fractional part. Price formatting replaces the number in a
 * template, keeping its symbol and separators.
 */
using Selvovan.Standoff.Core;
using Xunit;

public class DecimalExtensionsTests {
  [Fact]
  public void RoundedPercentageDifferenceIsRelativeToOriginal() {
    // (80 − 100) / 100 gives −20 percent.
    Assert.Equal(-20, 100m.RoundedPercentageDifference(80m));
    Assert.Equal(25, 200m.RoundedPercentageDifference(250m));
    // (2 − 3) / 3 is −33.3 percent, which comes out as −33.
    Assert.Equal(-33, 3m.RoundedPercentageDifference(2m));
  }

  [Fact]
  public void HasDecimalOnlyWithAFractionalPart() {
    Assert.True(1.5m.HasDecimal());
    Assert.False(2.00m.HasDecimal());
  }

  [Fact]
  public void PriceTakesTheTemplatesSeparators() {
    Assert.Equal("$4.99", 4.99m.ToLocalizedPriceN2Format("$0.99"));
    // The template's no-break space and decimal comma carry over, and its 234,56 becomes 999,00.
    Assert.Equal("1\u00A0999,00 €", 1999m.ToLocalizedPriceN2Format("1\u00A0234,56 €"));
    Assert.Equal("1.999,00 €", 1999m.ToLocalizedPriceN2Format("1.234,56 €"));
    // N0 drops the fraction, so ",56" leaves no trace.
    Assert.Equal("1 999 ₽", 1999m.ToLocalizedPriceN0Format("1 234,56 ₽"));
    Assert.Equal("$1999", 1999m.ToLocalizedPriceN0Format("$0.99"));
  }

  [Fact]
  public void TemplateWithNoNumberComesBackUnchanged() {
    Assert.Equal("Free", 5m.ToLocalizedPriceN2Format("Free"));
    // An empty template comes back empty.
    Assert.Equal("", 5m.ToLocalizedPriceN0Format(""));
  }
}
