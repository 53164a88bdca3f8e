using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;


public class StringToEnumConverter :  MvxValueConverter
{
    public StringToEnumConverter()
    {
    }

    /// <summary>
    /// Gives the enum member's name, for example Color.Red gives "Red".
    /// </summary>
    public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // the enum type is passed as the converter parameter
        // e.g. SomeClass bindings {"TargetParameter" : "SomeClass | EnumProperty, Converter={StringToEnum}" }
		return Enum.Format((Type) parameter, value, "g");
    }

    public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // the enum type is passed as the converter parameter
        // e.g. SomeClass bindings {"TargetParameter" : "SomeClass | EnumProperty, Converter={StringToEnum}" }
		return Enum.Parse((Type) parameter, (string) value);
    }
}
