/*
 * Two-way converter between int and text, using the current UI culture and not the culture
 * argument.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class IntConverter :  MvxValueConverter
{
    public IntConverter()
    {
    }

    public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // Throws if value is not a boxed int.
        return ((int)value).ToString(CultureInfo.CurrentUICulture);
    }

    public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        string valueString = (string)value;
        // Parsing throws on non-integer text, such as "2.5", or on values outside int range.
        return int.Parse(valueString, CultureInfo.CurrentUICulture);
    }
}
