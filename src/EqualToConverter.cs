using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class EqualToConverter :  MvxValueConverter<IComparable, bool>
{
    public EqualToConverter()
    {
    }

	protected override bool Convert(IComparable value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value == null) {
			// Two nulls count as equal, and null never equals a non-null parameter.
			return parameter == null;
		}

		// compared through IComparable rather than "==", which would compare boxed objects by reference
		return value.CompareTo(parameter) == 0;
	}
}
