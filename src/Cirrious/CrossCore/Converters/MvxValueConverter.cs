/*
 * Base for untyped binding converters: both directions return MvxBindingConstant.UnsetValue unless
 * a subclass overrides them, so subclasses override only the directions they support.
 */
using System;
using System.Globalization;

namespace Cirrious.CrossCore.Converters
{
    public abstract class MvxValueConverter : IMvxValueConverter
    {
        protected MvxValueConverter()
        {
        }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return MvxBindingConstant.UnsetValue;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return MvxBindingConstant.UnsetValue;
        }
    }
}
