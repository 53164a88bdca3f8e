/*
 * Returns the smaller of value and parameter, with the parameter converted to the value's type.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class MinConverter :  MvxValueConverter<IComparable, object>
{
    public MinConverter()
    {
    }

    protected override object Convert(IComparable value, Type targetType, object parameter, CultureInfo culture)
    {
        // With no value, the parameter is returned unconverted.
        if(value == null)
            return parameter;

        // For value 7 and parameter 5, CompareTo is positive, so 5 is returned in the value's
        // type.
        return value.CompareTo(parameter) >= 0 ? System.Convert.ChangeType(parameter, value.GetType()) : value;
    }
}
