/*
 * Binds a Color one way onto a UISprite by assigning the sprite's color in SetValueImpl, and skips
 * a null target.
 */
using System;

using Cirrious.MvvmCross.Binding.Bindings.Target;
using Cirrious.MvvmCross.Binding;
using UnityEngine;

public class UISpriteColorTargetBinding : MvxConvertingTargetBinding
{
    public UISpriteColorTargetBinding(UISprite target) : base(target)
    {
        // A null target is only traced as an error, and the binding is still constructed.
        if(target == null)
            MvxBindingTrace.Trace(Cirrious.CrossCore.Platform.MvxTraceLevel.Error, "Error - UISprite is null in " + GetType().Name);
    }

    protected UISprite View { get { return Target as UISprite; } }

    public override MvxBindingMode DefaultMode { 
        get { return MvxBindingMode.OneWay; }
    }

    public override Type TargetType
    {
        get { return typeof(Color); }
    }

    protected override void SetValueImpl(object target, object value)
    {
        UISprite sprite = (UISprite)target;

        if (sprite == null)
        {
            return;
        }
        
        // Unboxing throws if value is null or not a Color.
        sprite.color = (Color)value;
    }
}
