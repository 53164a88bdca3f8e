// Stand-in for MvvmCross (Cirrious.CrossCore): the IoC, the value converters' interface and typed base,
// and the trace levels, as the game's scripts and its start use them.
// The IoC holds singletons only; MvxSetup.Initialize starts each run with an empty one through Mvx.Reset().
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Cirrious.CrossCore
{
    /// <summary>
    /// Resolves an interface type to the instance last registered under exactly that type, so a
    /// second RegisterSingleton for the same type replaces the first. Resolve throws
    /// InvalidOperationException when nothing is registered, while TryResolve returns false and
    /// gives the type's default.
    /// </summary>
    public static class Mvx
    {
        private static Dictionary<Type, object> _singletons = new Dictionary<Type, object>();

        public static void Reset()
        {
            _singletons = new Dictionary<Type, object>();
        }

        public static void RegisterSingleton<TInterface>(TInterface instance)
        {
            _singletons[typeof(TInterface)] = instance;
        }

        public static T Resolve<T>()
        {
            T resolved;
            if (!TryResolve(out resolved))
                throw new InvalidOperationException("Nothing is registered for " + typeof(T).Name);
            return resolved;
        }

        public static bool TryResolve<T>(out T resolved)
        {
            object instance;
            bool found = _singletons.TryGetValue(typeof(T), out instance);
            resolved = found ? (T)instance : default(T);
            return found;
        }
    }
}

namespace Cirrious.CrossCore.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public static class MvxBindingConstant
    {
        public static readonly object UnsetValue = new object();
    }

    /// <summary>
    /// Typed converter. A direction the subclass does not override gives UnsetValue.
    /// </summary>
    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return Convert((TFrom)value, targetType, parameter, culture);
            }
            catch (NotImplementedException)
            {
                return MvxBindingConstant.UnsetValue;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return ConvertBack((TTo)value, targetType, parameter, culture);
            }
            catch (NotImplementedException)
            {
                return MvxBindingConstant.UnsetValue;
            }
        }

        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

namespace Cirrious.CrossCore.Platform
{
    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error
    }
}
