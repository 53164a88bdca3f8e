/*
 * Calls each binding converter through IMvxValueConverter with object as the target type and the
 * current UI culture. Comparison converters weigh the bound value against the converter parameter
 * and answer a bool. Max and Min answer the winning operand in its own boxed type. The unboxing
 * converters demand one exact boxed type. Each InlineData row builds a fresh converter through
 * Make, so a converter is covered by adding a row with its type.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Xunit;

/// <summary>
/// The converters, called through IMvxValueConverter as the binding engine calls them.
/// </summary>
public class ConverterTests
{
    private static object Convert(IMvxValueConverter converter, object value, object parameter = null)
    {
        return converter.Convert(value, typeof(object), parameter, CultureInfo.CurrentUICulture);
    }

    private static object ConvertBack(IMvxValueConverter converter, object value, object parameter = null)
    {
        return converter.ConvertBack(value, typeof(object), parameter, CultureInfo.CurrentUICulture);
    }

    /// <summary>
    /// Needs a public parameterless constructor; a type that does not implement IMvxValueConverter
    /// fails the cast with InvalidCastException before any assertion runs.
    /// </summary>
    private static IMvxValueConverter Make(Type type)
    {
        return (IMvxValueConverter)Activator.CreateInstance(type);
    }

    [Fact]
    public void ComparisonConvertersCompareTheValueWithTheParameter()
    {
        Assert.Equal(true, Convert(new EqualToConverter(), 3, 3));
        Assert.Equal(true, Convert(new NotEqualToConverter(), 3, 4));
        Assert.Equal(true, Convert(new GreaterThanConverter(), 5, 3));
        Assert.Equal(true, Convert(new GreaterThanOrEqualToConverter(), 3, 3));
        Assert.Equal(true, Convert(new LessThanConverter(), 2, 3));
        Assert.Equal(true, Convert(new LessThanOrEqualToConverter(), 3, 3));
        Assert.Equal(10, Convert(new MaxConverter(), 5, 10));
        Assert.Equal(10, Convert(new MinConverter(), 12, 10));
    }

    /// <summary>
    /// A null value makes GreaterThan and LessThan false, yet a null parameter lets 3 &gt; null be
    /// true; two nulls are equal for EqualTo but make both OrEqual converters false. The last row
    /// shows strings are ordered too, "a" &lt;= "b".
    /// </summary>
    [Theory]
    [InlineData(typeof(EqualToConverter), 3, 4, false)]
    [InlineData(typeof(EqualToConverter), null, null, true)]
    [InlineData(typeof(EqualToConverter), null, 3, false)]
    [InlineData(typeof(EqualToConverter), 3, null, false)]
    [InlineData(typeof(NotEqualToConverter), 3, 3, false)]
    [InlineData(typeof(NotEqualToConverter), null, null, false)]
    [InlineData(typeof(NotEqualToConverter), null, 3, true)]
    [InlineData(typeof(NotEqualToConverter), 3, null, true)]
    [InlineData(typeof(GreaterThanConverter), 3, 3, false)]
    [InlineData(typeof(GreaterThanConverter), null, 3, false)]
    [InlineData(typeof(GreaterThanConverter), 3, null, true)]
    [InlineData(typeof(GreaterThanOrEqualToConverter), 2, 3, false)]
    [InlineData(typeof(GreaterThanOrEqualToConverter), null, null, false)]
    [InlineData(typeof(LessThanConverter), 3, 3, false)]
    [InlineData(typeof(LessThanConverter), null, 3, false)]
    [InlineData(typeof(LessThanOrEqualToConverter), 4, 3, false)]
    [InlineData(typeof(LessThanOrEqualToConverter), null, null, false)]
    [InlineData(typeof(LessThanOrEqualToConverter), "a", "b", true)]
    public void ComparisonsOfNullsAndUnequalValues(Type type, object value, object parameter, bool expected)
    {
        Assert.Equal(expected, Convert(Make(type), value, parameter));
    }

    /// <summary>
    /// IsType checks more than Assert.Equal: Max(5.5, 10.0) must come back as the double 10.0. A
    /// null value makes both converters return the parameter, 10.
    /// </summary>
    [Theory]
    [InlineData(typeof(MaxConverter), 12, 10, 12)]
    [InlineData(typeof(MaxConverter), 5.5, 10.0, 10.0)]
    [InlineData(typeof(MaxConverter), null, 10, 10)]
    [InlineData(typeof(MinConverter), 7, 10, 7)]
    [InlineData(typeof(MinConverter), 12.5, 10.0, 10.0)]
    [InlineData(typeof(MinConverter), null, 10, 10)]
    public void MaxAndMinKeepTheValuesType(Type type, object value, object parameter, object expected)
    {
        object result = Convert(Make(type), value, parameter);
        Assert.Equal(expected, result);
        Assert.IsType(expected.GetType(), result);
    }

    [Theory]
    [InlineData(typeof(GreaterThanConverter))]
    [InlineData(typeof(MaxConverter))]
    public void ComparingValuesOfDifferentTypesThrows(Type type)
    {
        // The int 5 against the long 10L is not widened; the converter throws ArgumentException
        // instead of comparing.
        Assert.Throws<ArgumentException>(() => Convert(Make(type), 5, 10L));
    }

    [Fact]
    public void NotIsNullAndNotNullAnswerTheBindingEngine()
    {
        Assert.Equal(false, Convert(new NotConverter(), true));
        Assert.Equal(true, Convert(new IsNullConverter(), null));
        Assert.Equal(true, Convert(new NotNullConverter(), "x"));
    }

    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void NotNegatesBothWays(bool value, bool expected)
    {
        Assert.Equal(expected, Convert(new NotConverter(), value));
        Assert.Equal(expected, ConvertBack(new NotConverter(), value));
    }

    [Fact]
    public void AnEmptyStringIsNotNull()
    {
        Assert.Equal(false, Convert(new IsNullConverter(), ""));
        Assert.Equal(true, Convert(new NotNullConverter(), ""));
        Assert.Equal(false, Convert(new NotNullConverter(), null));
    }

    [Fact]
    public void ValueConvertersAnswerTheBindingEngine()
    {
        // Float and Int are checked as round trips, Convert then ConvertBack, giving back 1.5f and
        // 42. {0:N0} drops decimals and groups thousands. StringToEnum turns the enum value into
        // its name.
        Assert.Equal(3, Convert(new LengthValueConverter(), "abc"));
        Assert.Equal(1.5f, ConvertBack(new FloatConverter(), Convert(new FloatConverter(), 1.5f)));
        Assert.Equal(42, ConvertBack(new IntConverter(), Convert(new IntConverter(), 42)));
        Assert.Equal(3f, Convert(new IntToFloatConverter(), 3));
        Assert.Equal("1 234 567", Convert(new StringFormatValueConverter(), 1234567, "{0:N0}"));
        Assert.Equal("Friday", Convert(new StringToEnumConverter(), DayOfWeek.Friday, typeof(DayOfWeek)));
        // IsNull cannot be reversed, so its ConvertBack answers the UnsetValue marker instead of a
        // value.
        Assert.Same(MvxBindingConstant.UnsetValue, ConvertBack(new IsNullConverter(), true));
    }

    /// <summary>
    /// Only strings are counted: 12345 is an int, so its five digits give 0, as null and "" do.
    /// </summary>
    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData(12345)]
    public void LengthOfNullEmptyOrNonStringIsZero(object value)
    {
        Assert.Equal(0, Convert(new LengthValueConverter(), value));
    }

    /// <summary>
    /// IntConverter refuses "4.5" rather than rounding it, and 99999999999 is above int.MaxValue,
    /// 2147483647, so it overflows instead of wrapping.
    /// </summary>
    [Theory]
    [InlineData(typeof(FloatConverter), "abc", typeof(FormatException))]
    [InlineData(typeof(IntConverter), "4.5", typeof(FormatException))]
    [InlineData(typeof(IntConverter), "99999999999", typeof(OverflowException))]
    public void TextThatIsNoNumberThrows(Type type, string text, Type exception)
    {
        Assert.Throws(exception, () => ConvertBack(Make(type), text));
    }

    /// <summary>
    /// Halves go to the even neighbour: 2.5 goes down to 2 and 3.5 up to 4, while 2.4 simply rounds
    /// to 2.
    /// </summary>
    [Theory]
    [InlineData(2.5f, 2)]
    [InlineData(3.5f, 4)]
    [InlineData(2.4f, 2)]
    public void IntToFloatRoundsHalvesToEvenBack(float value, int expected)
    {
        Assert.Equal(expected, ConvertBack(new IntToFloatConverter(), value));
    }

    /// <summary>
    /// Convert unboxes to one exact type: a boxed long 3L is no int, the text "3" is no int and the
    /// double 1.5 is no float. Each throws InvalidCastException.
    /// </summary>
    [Theory]
    [InlineData(typeof(IntToFloatConverter), 3L)]
    [InlineData(typeof(IntConverter), "3")]
    [InlineData(typeof(FloatConverter), 1.5)]
    public void ConvertersThatUnboxRefuseOtherTypes(Type type, object value)
    {
        Assert.Throws<InvalidCastException>(() => Convert(Make(type), value));
    }

    [Fact]
    public void StringToEnumParsesBackAndRefusesUnknownNames()
    {
        var converter = new StringToEnumConverter();
        Assert.Equal(DayOfWeek.Monday, ConvertBack(converter, "Monday", typeof(DayOfWeek)));
        Assert.Throws<ArgumentException>(() => ConvertBack(converter, "Someday", typeof(DayOfWeek)));
    }
}
