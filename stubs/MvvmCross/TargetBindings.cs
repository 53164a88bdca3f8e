// Stand-in for MvvmCross (Cirrious.MvvmCross.Binding): binding modes, the binding trace, target bindings
// and the registries that make them, as the game's target bindings and its setup use them.
using System;
using System.Collections.Generic;
using System.Reflection;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Binding.Bindings.Target;

namespace Cirrious.MvvmCross.Binding
{
    /// <summary>
    /// Only two modes exist in this stub; MvvmCross also has Default, OneTime and OneWayToSource.
    /// </summary>
    public enum MvxBindingMode
    {
        TwoWay,
        OneWay
    }

    public static class MvxBindingTrace
    {
        public static void Trace(MvxTraceLevel level, string message, params object[] args)
        {
            // Messages go straight to standard error at every level; MvvmCross sends binding
            // traces through its trace service and drops those below its binding trace level.
            Console.Error.WriteLine(level + ": " + (args.Length == 0 ? message : string.Format(message, args)));
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings.Target
{
    public class MvxTargetChangedEventArgs : EventArgs
    {
        public MvxTargetChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public interface IMvxTargetBinding : IDisposable
    {
        Type TargetType { get; }
        MvxBindingMode DefaultMode { get; }
        void SetValue(object value);
        void SubscribeToEvents();
        event EventHandler<MvxTargetChangedEventArgs> ValueChanged;
    }

    public abstract class MvxTargetBinding : IMvxTargetBinding
    {
        /// <summary>
        /// The target is held by a strong reference here, while MvvmCross's MvxTargetBinding holds
        /// it through a WeakReference, so here a bound view stays alive as long as its binding.
        /// </summary>
        private readonly object _target;

        protected MvxTargetBinding(object target)
        {
            _target = target;
        }

        protected object Target { get { return _target; } }

        public abstract Type TargetType { get; }

        public virtual MvxBindingMode DefaultMode { get { return MvxBindingMode.OneWay; } }

        public abstract void SetValue(object value);

        public virtual void SubscribeToEvents()
        {
        }

        public event EventHandler<MvxTargetChangedEventArgs> ValueChanged;

        protected virtual void FireValueChanged(object newValue)
        {
            var handler = ValueChanged;
            if (handler != null)
                handler(this, new MvxTargetChangedEventArgs(newValue));
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool isDisposing)
        {
        }
    }

    /// <summary>
    /// Sets the target through SetValueImpl; changes the target reports during that set are not
    /// passed on, so a two-way binding does not write its own value back.
    /// </summary>
    public abstract class MvxConvertingTargetBinding : MvxTargetBinding
    {
        private bool _isUpdatingTarget;

        protected MvxConvertingTargetBinding(object target) : base(target)
        {
        }

        public override void SetValue(object value)
        {
            _isUpdatingTarget = true;
            try
            {
                // The value reaches SetValueImpl as given; MvvmCross first skips the set when the
                // target is gone and makes the value safe for the target type.
                SetValueImpl(Target, value);
            }
            finally
            {
                _isUpdatingTarget = false;
            }
        }

        protected abstract void SetValueImpl(object target, object value);

        protected override void FireValueChanged(object newValue)
        {
            if (!_isUpdatingTarget)
                base.FireValueChanged(newValue);
        }
    }

    public class MvxPropertyInfoTargetBinding : MvxConvertingTargetBinding
    {
        private readonly PropertyInfo _targetPropertyInfo;

        public MvxPropertyInfoTargetBinding(object target, PropertyInfo targetPropertyInfo) : base(target)
        {
            _targetPropertyInfo = targetPropertyInfo;
        }

        public override Type TargetType { get { return _targetPropertyInfo.PropertyType; } }

        protected override void SetValueImpl(object target, object value)
        {
            _targetPropertyInfo.SetValue(target, value, null);
        }
    }

    public class MvxPropertyInfoTargetBinding<T> : MvxPropertyInfoTargetBinding where T : class
    {
        public MvxPropertyInfoTargetBinding(object target, PropertyInfo targetPropertyInfo)
            : base(target, targetPropertyInfo)
        {
        }

        protected T View { get { return Target as T; } }
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterCustomBindingFactory<TView>(string name, Func<TView, IMvxTargetBinding> factory) where TView : class;
        void RegisterPropertyInfoBindingFactory(Type bindingType, Type targetType, string targetName);
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly Dictionary<(Type, string), Func<object, IMvxTargetBinding>> _factories =
            new Dictionary<(Type, string), Func<object, IMvxTargetBinding>>();

        public void RegisterCustomBindingFactory<TView>(string name, Func<TView, IMvxTargetBinding> factory) where TView : class
        {
            _factories[(typeof(TView), name)] = target => factory((TView)target);
        }

        public void RegisterPropertyInfoBindingFactory(Type bindingType, Type targetType, string targetName)
        {
            PropertyInfo property = targetType.GetProperty(targetName);
            _factories[(targetType, targetName)] =
                target => (IMvxTargetBinding)Activator.CreateInstance(bindingType, target, property);
        }

        /// <summary>
        /// The factory registered for the target's type or its nearest base type; else a plain
        /// binding of the public property of that name; else null.
        /// </summary>
        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                Func<object, IMvxTargetBinding> factory;
                if (_factories.TryGetValue((type, targetName), out factory))
                    return factory(target);
            }
            PropertyInfo property = target.GetType().GetProperty(targetName);
            return property == null ? null : new MvxPropertyInfoTargetBinding(target, property);
        }
    }

    public interface IMvxBindingNameRegistry
    {
        void AddOrOverwrite(Type type, string name);
        string DefaultNameFor(Type type);
    }

    public class MvxBindingNameRegistry : IMvxBindingNameRegistry
    {
        private readonly Dictionary<Type, string> _names = new Dictionary<Type, string>();

        public void AddOrOverwrite(Type type, string name)
        {
            _names[type] = name;
        }

        /// <summary>
        /// The name given for the type or its nearest base type; null when none was.
        /// </summary>
        public string DefaultNameFor(Type type)
        {
            for (; type != null; type = type.BaseType)
            {
                string name;
                if (_names.TryGetValue(type, out name))
                    return name;
            }
            return null;
        }
    }
}
