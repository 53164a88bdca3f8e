/*
 * Binds a string to a UIInput's value in both directions. Bound values are cast to string and
 * written into the input, and edits come back through a handler on the input's onChange list.
 * SubscribeToEvents needs a non-null View before edits can flow back, and Dispose removes the
 * handler only if that subscription happened.
 */
using System.Reflection;
using Cirrious.MvvmCross.Binding.Bindings.Target;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;

namespace Cirrious.MvvmCross.Binding.Unity.Target
{
    public class MvxUIInputTextTargetBinding : MvxPropertyInfoTargetBinding<UIInput>
    {
        /// <summary>
        /// Set only after the handler is added, so Dispose removes it only when there is something
        /// to remove, and only once.
        /// </summary>
        private bool _subscribed;

        public MvxUIInputTextTargetBinding(object target, PropertyInfo targetPropertyInfo)
            : base(target, targetPropertyInfo)
        {
        }

        protected override void SetValueImpl(object target, object value)
        {
            var nguiInput = target as UIInput;
            if (nguiInput == null)
                return;

            // A non-string value throws InvalidCastException, while null is assigned as is.
            nguiInput.value = (string) value;
        }

        private void OnValueChanged()
        {
			var v = View;
			if (v != null)
			{
                // Reads the static UIInput.current rather than View, so the value sent back is
                // taken from whichever input is raising onChange.
                FireValueChanged(UIInput.current.value);
            }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.TwoWay; }
        }

        public override void SubscribeToEvents()
        {
            var v = View;
            if (v == null)
            {
                MvxBindingTrace.Trace(Cirrious.CrossCore.Platform.MvxTraceLevel.Error,"Error - UIInput is null in MvxUIInputTextTargetBinding");
                return;
            }

            _subscribed = true;
			EventDelegate.Add(v.onChange, OnValueChanged);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                var v = View;
                if (v != null && _subscribed)
                {
                    EventDelegate.Remove(v.onChange, OnValueChanged);
                    _subscribed = false;
                }
            }
            base.Dispose(isDisposing);
        }
    }
}
