/*
 * Configures MvvmCross for this game. The overrides supply MvxSetup with the App, a
 * BaseViewPresenter holding the application delegate, and the NGUI target bindings with their
 * default names.
 */
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Binding.Unity.Target;
using Cirrious.MvvmCross.Binding.Unity.Views;
using Cirrious.MvvmCross.Platform;
using Cirrious.MvvmCross.Unity.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

/// <summary>
/// Sets MvvmCross up for the game: the App, the BaseViewPresenter, and the NGUI target bindings
/// with their default names.
/// </summary>
public class Setup : MvxSetup
{
    private readonly IMvxApplicationDelegate _applicationDelegate;

    public Setup(IMvxApplicationDelegate applicationDelegate)
    {
        _applicationDelegate = applicationDelegate;
    }

    protected override MvxApplication CreateApp()
    {
        return new App();
    }

    protected override IMvxViewPresenter CreateViewPresenter()
    {
        return new BaseViewPresenter(_applicationDelegate);
    }

    protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
    {
        // Base registrations come first, and the NGUI ones are added to them.
        base.FillTargetFactories(registry);
        registry.RegisterPropertyInfoBindingFactory(typeof(MvxUIInputTextTargetBinding), typeof(UIInput), "value");
        registry.RegisterCustomBindingFactory<UIButton>("Color", button => new UIButtonColorTargetBinding(button));
        registry.RegisterCustomBindingFactory<UISprite>("Color", sprite => new UISpriteColorTargetBinding(sprite));
        // Each Click binding gets its own MvxUIButtonClickTargetBinding, which runs the bound
        // command on a tap.
        registry.RegisterCustomBindingFactory<UIButton>("Click", button => new MvxUIButtonClickTargetBinding(button));
    }

    protected override void FillBindingNames(IMvxBindingNameRegistry registry)
    {
        base.FillBindingNames(registry);
        // Default names apply when a binding names no target property, so binding a UIButton alone
        // binds its Click command.
        registry.AddOrOverwrite(typeof(UIButton), "Click");
        registry.AddOrOverwrite(typeof(UIInput), "value");
        // A collection view source binds its ItemsSource by default.
        registry.AddOrOverwrite(typeof(MvxCollectionViewSource), "ItemsSource");
    }
}
