/*
 * One-way converter returning a string's character count.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class LengthValueConverter :  MvxValueConverter
{

    public LengthValueConverter()
    {
    }

    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Values that are not strings, as well as null and empty strings, all give 0.
        string valueString = value as string;
        if(string.IsNullOrEmpty(valueString)) {
            return 0;
        }
        return valueString.Length;
    }
}
