/*
 * Formats the bound value using parameter as a composite format string.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class StringFormatValueConverter :  MvxValueConverter
{
    public StringFormatValueConverter()
    {
    }

    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
		// group digits of formatted numbers with spaces
		CultureInfo spaceGroupedCulture = (CultureInfo) CultureInfo.CurrentCulture.Clone();
		// CurrentCulture is read-only, so only the clone is changed; "{0:N0}" then turns 1234567
		// into "1 234 567".
		spaceGroupedCulture.NumberFormat.NumberGroupSeparator = " ";
		return string.Format( spaceGroupedCulture, (string) parameter, value);
    }
}
