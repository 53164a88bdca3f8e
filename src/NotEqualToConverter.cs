using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


/// <summary>
/// Converts to true when value differs from parameter by CompareTo.
/// </summary>
public class NotEqualToConverter :  MvxValueConverter<IComparable, bool>
{
    public NotEqualToConverter()
    {
    }

	protected override bool Convert(IComparable value, Type targetType, object parameter, CultureInfo culture)
	{
        // A null value counts as unequal unless parameter is also null.
        if (value == null)
			return parameter != null;

		return value.CompareTo(parameter) != 0;
	}
}
