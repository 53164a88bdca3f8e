/*
 * Converts to true when value is at most parameter; a null value always yields false.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class LessThanOrEqualToConverter :  MvxValueConverter<IComparable, bool>
{
    public LessThanOrEqualToConverter()
    {
    }

	protected override bool Convert(IComparable value, Type targetType, object parameter, CultureInfo culture)
	{
		return value != null && value.CompareTo(parameter) <= 0;
	}
}
