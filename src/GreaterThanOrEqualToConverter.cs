/*
 * Converts to true when value is at least parameter; a null value always yields false.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class GreaterThanOrEqualToConverter :  MvxValueConverter<IComparable, bool>
{
    public GreaterThanOrEqualToConverter()
    {
    }

	protected override bool Convert(IComparable value, Type targetType, object parameter, CultureInfo culture)
	{
        return value != null && value.CompareTo(parameter) >= 0;
	}
}
