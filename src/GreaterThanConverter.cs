/*
 * Converts to true when value is greater than parameter; a null value yields false.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class GreaterThanConverter :  MvxValueConverter<IComparable, bool>
{
    public GreaterThanConverter()
    {
    }

	protected override bool Convert(IComparable value, Type targetType, object parameter, CultureInfo culture)
	{
		return value != null && value.CompareTo(parameter) > 0;
	}
}
