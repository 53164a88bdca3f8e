/*
 * Returns the larger of value and parameter, with the parameter converted to the value's type.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class MaxConverter : MvxValueConverter<IComparable, object>
{
    public MaxConverter()
    {
    }

    protected override object Convert(IComparable value, Type targetType, object parameter, CultureInfo culture)
    {
        // With no value, the parameter is returned unconverted.
        if(value == null)
            return parameter;

        // For value 3 and parameter 5, CompareTo is negative, so 5 is returned in the value's
        // type.
        return value.CompareTo(parameter) <= 0 ? System.Convert.ChangeType(parameter, value.GetType()) : value;
    }
}
