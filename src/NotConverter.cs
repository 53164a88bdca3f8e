/*
 * Negates a bool in both directions, so binding through it twice restores the original.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class NotConverter :  MvxValueConverter<bool, bool>
{
    public NotConverter()
    {
    }

	protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
	{
		return !value;
	}

    protected override bool ConvertBack(bool value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return !value;
    }
}
