/*
 * Drives the dialog scene with taps and timed play to check its layout and closing, then checks
 * MvvmCross bindings from UIInput, UIButton and UISprite to a small view model. xUnit makes a new
 * instance for each test, so the constructor builds the scene and plays 0.6 seconds before every
 * test. Bubbles reads the message views in the list's child order. The binding tests apply a
 * binding set on an Owner first and only then set the data context, and values flow from that
 * point on.
 */
using System.Linq;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using EvdaFen.Services.Iap;
using UnityEngine;
using Xunit;

public class DialogTests
{
    public DialogTests()
    {
        DialogScene.Build();
        UnityPlayer.Run(0.6f);
    }

    private static DialogMessageView[] Bubbles()
    {
        return DialogScene.Dialog.CollectionView.ChildList.Select(c => c.GetComponent<DialogMessageView>()).ToArray();
    }

    [Fact]
    public void AppDelegateStartsTheGameOnTheOpeningDialog()
    {
        DialogView dialog = DialogScene.Dialog;

        Assert.IsType<IapMockService>(IapService.Instance);
        Assert.IsType<StartViewModel>(dialog.ViewModel);
        // Screen() reports each visible part with its y: here the opening message is at 0 and the
        // list at -280.
        Assert.Equal("L Anna: Welcome to the mall! y=0\nlist y=-280\n", DialogScene.Screen());
        // The background is expected under the world overlay camera and on its layer, so that
        // camera draws it.
        Assert.Same(GameObject.FindGameObjectWithTag("WorldOverlayCamera").transform, dialog.background.transform.parent);
        Assert.Equal(LayerMask.NameToLayer("WorldOverlay"), dialog.background.layer);
    }

    [Fact]
    public void NextShowsEachMessageUnderThePreviousOneThenCloses()
    {
        DialogScene.TapNext();
        DialogScene.TapNext();
        Assert.Equal(2, Bubbles().Length);
        // This is halfway through the 0.6 s scroll, so the list lies between its old y (-280) and
        // its new y (-160).
        UnityPlayer.Run(0.3f);
        Assert.InRange(DialogScene.Dialog.CollectionView.transform.localPosition.y, -280f, -160f);
        UnityPlayer.Run(0.3f);

        var second = Bubbles()[1];
        // The second bubble sits 120 below the first and is shifted right, and an x scale of -1
        // mirrors its box; the first bubble sits 50 to the left.
        Assert.Equal(new Vector3(50, -120, 0), second.transform.localPosition);
        Assert.Equal(new Vector3(-1, 1, 1), second.ImageMessageBox.transform.localScale);
        Assert.Equal(new Vector3(-50, 0, 0), Bubbles()[0].transform.localPosition);
        Assert.Equal(-160f, DialogScene.Dialog.CollectionView.transform.localPosition.y);

        for (int i = 0; i < 2; i++)
        {
            DialogScene.TapNext();
            UnityPlayer.Run(0.6f);
        }
        // Four bubbles, each 120 below the one before: 0, -120, -240, -360.
        Assert.Equal(new[] { 0f, -120f, -240f, -360f }, Bubbles().Select(b => b.transform.localPosition.y));
        GameObject background = DialogScene.Dialog.background;

        DialogScene.TapNext();
        Assert.Equal("dialog closed\n", DialogScene.Screen());
        // Unity's overloaded == reports a destroyed object as null, so this checks that the
        // background was destroyed and not just unreferenced.
        Assert.True(background == null);
    }

    /// <summary>
    /// Minimal owner that gives CreateBindingSet a context to hold the bindings and the data
    /// context.
    /// </summary>
    private class Owner : IMvxBindingContextOwner
    {
        public IMvxBindingContext BindingContext { get; set; } = new MvxBindingContext();
    }

    public class FormViewModel : MvxViewModel
    {
        private string _name;
        private Color _tint;

        /// <summary>
        /// Count raises no change notification, so later source changes would not reach a bound
        /// view; the converter test reads it once and writes it only from the view.
        /// </summary>
        public int Count { get; set; }

        public string Name
        {
            get { return _name; }
            set { _name = value; RaisePropertyChanged("Name"); }
        }

        public Color Tint
        {
            get { return _tint; }
            set { _tint = value; RaisePropertyChanged("Tint"); }
        }
    }

    [Fact]
    public void InputTextBindsBothWays()
    {
        var owner = new Owner();
        var input = new GameObject("input").AddComponent<UIInput>();
        var set = owner.CreateBindingSet<Owner, FormViewModel>();
        set.Bind(input).To(vm => vm.Name);
        set.Apply();
        var model = new FormViewModel { Name = "Anna" };
        owner.BindingContext.DataContext = model;

        Assert.Equal("Anna", input.value);
        input.value = "Ben";
        Assert.Equal("Ben", model.Name);
        model.Name = "Cleo";
        Assert.Equal("Cleo", input.value);

        // With the context cleared, edits in the input no longer reach the old model, which keeps
        // "Cleo".
        owner.BindingContext.DataContext = null;
        input.value = "Dan";
        Assert.Equal("Cleo", model.Name);
    }

    [Fact]
    public void ConvertersWorkBetweenTheSourceAndTheTarget()
    {
        var owner = new Owner();
        var input = new GameObject("input").AddComponent<UIInput>();
        var set = owner.CreateBindingSet<Owner, FormViewModel>();
        // IntConverter turns 5 into "5" toward the input and turns "7" back into 7 toward the
        // model.
        set.Bind(input).To(vm => vm.Count).WithConversion(new IntConverter());
        set.Apply();
        var model = new FormViewModel { Count = 5 };
        owner.BindingContext.DataContext = model;

        Assert.Equal("5", input.value);
        input.value = "7";
        Assert.Equal(7, model.Count);
    }

    [Fact]
    public void ColourReachesButtonStatesAndSprite()
    {
        var owner = new Owner();
        var button = new GameObject("button").AddComponent<UIButton>();
        button.tweenTarget = new GameObject("face");
        var face = button.tweenTarget.AddComponent<UISprite>();
        var sprite = new GameObject("sprite").AddComponent<UISprite>();
        var set = owner.CreateBindingSet<Owner, FormViewModel>();
        // Binding "Color" on a button is expected to set its default, pressed and hover colours
        // and the colour of the sprite on its tweenTarget.
        set.Bind(button).For("Color").To(vm => vm.Tint);
        set.Bind(sprite).For("Color").To(vm => vm.Tint);
        set.Apply();
        var model = new FormViewModel();
        owner.BindingContext.DataContext = model;

        var red = new Color(1, 0, 0);
        model.Tint = red;
        Assert.Equal(new[] { red, red, red, red, red }, new[] { button.defaultColor, button.pressed, button.hover, face.color, sprite.color });
    }
}
