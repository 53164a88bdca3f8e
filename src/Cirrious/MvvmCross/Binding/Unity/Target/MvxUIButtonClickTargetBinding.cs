/*
 * Binds a command to a UIButton's taps. The constructor hooks OnClick to the button's onClick,
 * SetValueImpl stores the bound value, and Dispose unhooks OnClick again.
 */
using System;
using System.Windows.Input;
using Cirrious.MvvmCross.Binding.Bindings.Target;

namespace Cirrious.MvvmCross.Binding.Unity.Target
{
    /// <summary>
    /// One-way binding of a command to a UIButton: a tap runs the bound command when it can execute.
    /// </summary>
    public class MvxUIButtonClickTargetBinding : MvxConvertingTargetBinding
    {
        private ICommand _command;

        public MvxUIButtonClickTargetBinding(UIButton button)
            : base(button)
        {
            EventDelegate.Add(button.onClick, OnClick);
        }

        protected UIButton View { get { return Target as UIButton; } }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        public override Type TargetType
        {
            get { return typeof(ICommand); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            // A value that is not an ICommand leaves null here, so taps then do nothing.
            _command = value as ICommand;
        }

        private void OnClick()
        {
            // The command is always asked and run with a null parameter.
            if (_command != null && _command.CanExecute(null))
                _command.Execute(null);
        }

        protected override void Dispose(bool isDisposing)
        {
            // Unhooks only when disposing and the target is still a UIButton.
            if (isDisposing && View != null)
                EventDelegate.Remove(View.onClick, OnClick);
            base.Dispose(isDisposing);
        }
    }
}
