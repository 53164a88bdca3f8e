/*
 * Two-way converter between float and text, using the current UI culture and not the culture
 * argument.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class FloatConverter :  MvxValueConverter
{
    public FloatConverter()
    {
    }

    public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // Throws if value is not a boxed float.
        return ((float)value).ToString(CultureInfo.CurrentUICulture);
    }

    public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // Parsing throws on text that is not a valid number in that culture.
        string valueString = (string)value;
        return float.Parse(valueString, CultureInfo.CurrentUICulture);
    }
}
