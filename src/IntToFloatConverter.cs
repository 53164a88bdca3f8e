/*
 * Two-way converter from int to float and back to the nearest int.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class IntToFloatConverter :  MvxValueConverter
{
    public IntToFloatConverter()
    {
    }

    public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        int intValue = (int) value;
        return (float) intValue;
    }

    public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        float floatValue = (float) value;
        // Math.Round defaults to banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4, while 2.6
        // becomes 3.
        return (int) Math.Round(floatValue);
    }
}
