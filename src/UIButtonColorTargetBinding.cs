/*
 * Binds a Color one way onto a UIButton. SetValueImpl puts the same colour into the button's
 * default, pressed and hover colours and then calls UpdateColor.
 */
using System;

using Cirrious.MvvmCross.Binding.Bindings.Target;
using Cirrious.MvvmCross.Binding;
using UnityEngine;

public class UIButtonColorTargetBinding : MvxConvertingTargetBinding
{
    public UIButtonColorTargetBinding(UIButton target) : base(target)
    {
        // A null target is only traced as an error, and the binding is still constructed.
        if(target == null)
            MvxBindingTrace.Trace(Cirrious.CrossCore.Platform.MvxTraceLevel.Error, "Error - UIButton is null in " + GetType().Name);
    }

    protected UIButton View { get { return Target as UIButton; } }

    public override MvxBindingMode DefaultMode { 
        get { return MvxBindingMode.OneWay; }
    }

    public override Type TargetType
    {
        get { return typeof(Color); }
    }

    protected override void SetValueImpl(object target, object value)
    {
        UIButton button = (UIButton)target;

        if (button == null)
        {
            return;
        }
        
        // Unboxing throws if value is null or not a Color. All three states get one colour, so
        // pressing or hovering no longer changes the tint.
        button.defaultColor = (Color)value;
        button.pressed = (Color)value;
        button.hover = (Color)value;
        button.UpdateColor(true);
    }
}
