// Stand-in for MvvmCross (Cirrious.MvvmCross.Binding.BindingContext): binding contexts, DelayBind and the
// fluent binding set, with a binding that follows one source property through INotifyPropertyChanged,
// as the game's views use them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Binding.Bindings.Target;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
        event EventHandler DataContextChanged;
        void DelayBind(Action action);
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        private object _dataContext;
        private readonly List<Action> _delayedActions = new List<Action>();

        public event EventHandler DataContextChanged;

        /// <summary>
        /// Setting it remakes the bindings, then runs the DelayBind actions waiting for a data context.
        /// </summary>
        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                var handler = DataContextChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
                if (value == null)
                    return;
                var actions = _delayedActions.ToArray();
                _delayedActions.Clear();
                foreach (var action in actions)
                    action();
            }
        }

        public void DelayBind(Action action)
        {
            if (_dataContext != null)
                action();
            else
                _delayedActions.Add(action);
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner)
            where TOwner : class, IMvxBindingContextOwner
        {
            return new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner);
        }

        public static void DelayBind(this IMvxBindingContextOwner owner, Action action)
        {
            owner.BindingContext.DelayBind(action);
        }
    }

    public class MvxFluentBindingDescriptionSet<TOwner, TSource> where TOwner : class, IMvxBindingContextOwner
    {
        private readonly TOwner _owner;
        private readonly List<Func<object, IDisposable>> _binders = new List<Func<object, IDisposable>>();

        public MvxFluentBindingDescriptionSet(TOwner owner)
        {
            _owner = owner;
        }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target)
        {
            var description = new MvxFluentBindingDescription<TTarget, TSource>(target);
            _binders.Add(description.CreateBinding);
            return description;
        }

        /// <summary>
        /// Binds against the owner's data context now if it has one, and again whenever it changes,
        /// disposing the bindings made for the previous one.
        /// </summary>
        public void Apply()
        {
            IMvxBindingContext context = _owner.BindingContext;
            foreach (var binder in _binders)
            {
                IDisposable binding = null;
                Action rebind = () =>
                {
                    if (binding != null)
                        binding.Dispose();
                    binding = context.DataContext == null ? null : binder(context.DataContext);
                };
                context.DataContextChanged += (sender, e) => rebind();
                rebind();
            }
            _binders.Clear();
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource>
    {
        private readonly object _target;
        private string _targetName;
        private string _sourcePath;
        private IMvxValueConverter _converter;
        private object _converterParameter;

        public MvxFluentBindingDescription(TTarget target)
        {
            _target = target;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(string targetName)
        {
            _targetName = targetName;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
        {
            _sourcePath = PropertyName(sourceProperty);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(IMvxValueConverter converter, object parameter = null)
        {
            _converter = converter;
            _converterParameter = parameter;
            return this;
        }

        private static string PropertyName(LambdaExpression expression)
        {
            Expression body = expression.Body;
            if (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;
            // Only the last member's name is kept, so x => x.A.B binds to a property B on the
            // source itself, while MvvmCross builds the nested path A.B from such an expression.
            return ((MemberExpression)body).Member.Name;
        }

        /// <summary>
        /// The binding of the source's property to the target; null, after a trace, when either
        /// side cannot be found.
        /// </summary>
        internal IDisposable CreateBinding(object source)
        {
            string targetName = _targetName ?? Mvx.Resolve<IMvxBindingNameRegistry>().DefaultNameFor(_target.GetType());
            IMvxTargetBinding target = targetName == null ? null
                : Mvx.Resolve<IMvxTargetBindingFactoryRegistry>().CreateBinding(_target, targetName);
            PropertyInfo sourceProperty = source.GetType().GetProperty(_sourcePath);
            if (target == null || sourceProperty == null)
            {
                MvxBindingTrace.Trace(MvxTraceLevel.Error, "Cannot bind {0} of {1} to {2} of {3}",
                    targetName, _target.GetType().Name, _sourcePath, source.GetType().Name);
                return null;
            }
            return new MvxPropertyBinding(source, sourceProperty, target, _converter, _converterParameter, target.DefaultMode == MvxBindingMode.TwoWay);
        }
    }

    /// <summary>
    /// Pushes the source property's (converted) value to the target now and on each change; two way,
    /// it also writes the target's changes back. A converter's UnsetValue is not passed on.
    /// </summary>
    internal class MvxPropertyBinding : IDisposable
    {
        private readonly object _source;
        private readonly PropertyInfo _sourceProperty;
        private readonly IMvxTargetBinding _target;
        private readonly IMvxValueConverter _converter;
        private readonly object _parameter;
        private readonly bool _twoWay;

        public MvxPropertyBinding(object source, PropertyInfo sourceProperty, IMvxTargetBinding target,
            IMvxValueConverter converter, object parameter, bool twoWay)
        {
            _source = source;
            _sourceProperty = sourceProperty;
            _target = target;
            _converter = converter;
            _parameter = parameter;
            _twoWay = twoWay;

            var notifying = source as INotifyPropertyChanged;
            if (notifying != null)
                notifying.PropertyChanged += OnSourceChanged;
            if (twoWay)
            {
                target.ValueChanged += OnTargetChanged;
                target.SubscribeToEvents();
            }
            UpdateTarget();
        }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == _sourceProperty.Name)
                UpdateTarget();
        }

        private void UpdateTarget()
        {
            object value = _sourceProperty.GetValue(_source, null);
            if (_converter != null)
                value = _converter.Convert(value, _target.TargetType, _parameter, CultureInfo.CurrentUICulture);
            if (value != MvxBindingConstant.UnsetValue)
                _target.SetValue(value);
        }

        private void OnTargetChanged(object sender, MvxTargetChangedEventArgs e)
        {
            object value = e.Value;
            if (_converter != null)
                value = _converter.ConvertBack(value, _sourceProperty.PropertyType, _parameter, CultureInfo.CurrentUICulture);
            if (value != MvxBindingConstant.UnsetValue)
                _sourceProperty.SetValue(_source, value, null);
        }

        public void Dispose()
        {
            var notifying = _source as INotifyPropertyChanged;
            if (notifying != null)
                notifying.PropertyChanged -= OnSourceChanged;
            if (_twoWay)
                _target.ValueChanged -= OnTargetChanged;
            _target.Dispose();
        }
    }
}
