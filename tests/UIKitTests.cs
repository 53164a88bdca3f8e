/*
 * Checks UIKit-style components in a scene that has a camera for the UI layer: popover content
 * containers, presentation controllers under the UI camera, delegate defaults, tab transitions and
 * collection view cells. The constructor resets the player and adds that camera before every test.
 * Controller makes a view controller with its own view. Context hands transitions their From and
 * To controllers and records whether they completed.
 */
using System;
using UIKit;
using UnityEngine;
using Xunit;

public class UIKitTests
{
    private readonly Camera _camera;

    // A scene with a camera for the "UI" layer (5).
    public UIKitTests()
    {
        UnityPlayer.Reset();
        _camera = new GameObject("UI Camera").AddComponent<Camera>();
        // Only bit 5 (value 32) is set, so this camera renders the UI layer alone.
        _camera.cullingMask = 1 << 5;
        _camera.gameObject.AddComponent<UICamera>();
    }

    private static UIViewController Controller()
    {
        var controller = new GameObject().AddComponent<UIViewController>();
        controller.View = UIView.Create();
        return controller;
    }

    private class Context : IUIViewControllerContextTransitioning
    {
        public UIViewController From, To;
        public bool Completed;
        public UIView ContainerView { get { return null; } }
        /// <summary>
        /// Any key other than From returns To.
        /// </summary>
        public UIViewController GetViewControllerForKey(string key) { return key == UITransitionContext.From ? From : To; }
        public void CompleteTransition(bool didComplete) { Completed = didComplete; }
    }

    [Fact]
    public void PopoverViewKeepsItsContentInTheContentViewContainer()
    {
        UIView first = UIView.Create(), second = UIView.Create();
        UIPopoverView popover = UIPopoverView.Create().InitWithContentView(first);
        // The popover keeps its content under a child named "ContentView" and sits on the UI
        // layer.
        Transform container = popover.transform.Find("ContentView");
        Assert.Equal(5, popover.gameObject.layer);
        Assert.Same(container, first.transform.parent);
        popover.ContentView = second;
        // Replacing the content detaches the old view instead of leaving it in the container.
        Assert.Null(first.transform.parent);
        Assert.Same(container, second.transform.parent);
    }

    [Fact]
    public void SetContentViewWithTheHeldViewDoesNotReAddIt()
    {
        UIView view = UIView.Create(), other = UIView.Create();
        UIPopoverView popover = UIPopoverView.Create().InitWithContentView(view);
        Transform container = view.transform.parent;
        // other joins after view, so view is child 0 and other is child 1.
        other.transform.parent = container;
        popover.SetContentView(view, true);
        // Passing the view the popover already holds leaves it at index 0, ahead of other.
        Assert.Same(view.transform, container.GetChild(0));
        UIPopoverView bare = UIPopoverView.Create();
        bare.SetContentView(other); // no InitWithContentView: the container is made now
        // other moves from the first popover's container into the one made for bare.
        Assert.Same(bare.transform.Find("ContentView"), other.transform.parent);
    }

    [Fact]
    public void PresentationControllerSitsUnderTheUICameraAndRecordsItsControllers()
    {
        // Even with the camera moved and scaled, the controller is expected at zero local offset
        // and unit local scale under it.
        _camera.transform.localPosition = new Vector3(3, 4, 5);
        _camera.transform.localScale = new Vector3(2, 2, 2);
        UIPresentationController controller = UIPresentationController.Create();
        Assert.Same(_camera.transform, controller.transform.parent);
        Assert.Equal(Vector3.zero, controller.transform.localPosition);
        Assert.Equal(Vector3.one, controller.transform.localScale);
        UIViewController presented = Controller(), presenting = Controller();
        // Init returns the controller itself.
        Assert.Same(controller, controller.Init(presented, presenting));
        Assert.Same(presented, controller.PresentedViewController);
        Assert.Same(presenting, controller.PresentingViewController);
    }

    [Fact]
    public void PopoverPresentationDelegateReadsNullWithoutTheInterface()
    {
        UIPopoverPresentationController controller = UIPopoverPresentationController.Create();
        controller.WeakDelegate = new object();
        // An object that is not of the delegate type reads as a null Delegate.
        Assert.Null(controller.Delegate);
        controller.WeakDelegate = new UIPopoverPresentationControllerDelegate();
        Assert.Same(controller.WeakDelegate, controller.Delegate);
    }

    [Fact]
    public void PresentationControllerNeedsACameraForTheUILayer()
    {
        // Only layer 0 is rendered now, so no camera covers layer 5 and Create fails.
        _camera.cullingMask = 1;
        Assert.Throws<NullReferenceException>(() => UIPresentationController.Create());
    }

    [Fact]
    public void ProgressViewTabItemViewAndDefaultDelegates()
    {
        var progress = new GameObject().AddComponent<UIProgressView>();
        // Progress is kept as given, with no clamp to 1.
        progress.Progress = 1.5f;
        Assert.Equal(1.5f, progress.Progress);
        Assert.NotSame(new GameObject().AddComponent<UITabBarItemView>().Item, new GameObject().AddComponent<UITabBarItemView>().Item);
        // The default delegates allow dismissing and selecting, and they give no custom animation.
        Assert.True(new UIPopoverControllerDelegate().ShouldDismiss(null));
        Assert.True(new UIPopoverPresentationControllerDelegate().ShouldDismissPopover(null));
        var tabDelegate = new UITabBarControllerDelegate();
        Assert.True(tabDelegate.ShouldSelectViewController(null, null));
        Assert.Null(tabDelegate.GetAnimationControllerForTransition(null, null));
    }

    [Fact]
    public void TabTransitionsSwapTheActiveAndHiddenScreens()
    {
        var context = new Context { From = Controller(), To = Controller() };
        // Selected deactivates From and hides its view, shows To and completes the transition;
        // DeSelected then does the reverse on the same context.
        new UITabBarControllerSelectedTransitioning().AnimateTransition(context);
        Assert.True(!context.From.gameObject.activeSelf && context.From.View.Hidden && context.Completed);
        Assert.True(context.To.gameObject.activeSelf && !context.To.View.Hidden);
        new UITabBarControllerDeSelectedTransitioning().AnimateTransition(context);
        Assert.True(context.From.gameObject.activeSelf && !context.From.View.Hidden);
        Assert.True(!context.To.gameObject.activeSelf && context.To.View.Hidden);
    }

    [Fact]
    public void TabTransitionSkipsAMissingControllerOrContext()
    {
        // There is no From controller here, and the transition must finish without throwing.
        new UITabBarControllerSelectedTransitioning().AnimateTransition(new Context { To = Controller() });
        new UITabBarControllerDeSelectedTransitioning().AnimateTransition();
    }

    [Fact]
    public void CellFindsItsContentViewOnAwakeAndClearsItsStateForReuse()
    {
        var cellObject = new GameObject("Cell");
        Transform content = new GameObject("ContentView").transform;
        content.parent = cellObject.transform;
        // Adding the component to an active object runs Awake, which finds the "ContentView"
        // child.
        var cell = cellObject.AddComponent<UICollectionViewCell>();
        Assert.Same(content, cell.ContentView);
        Assert.Same(cellObject.transform, cell.cachedTransform);
        cell.Selected = cell.Highlighted = true;
        cell.PrepareForReuse();
        Assert.False(cell.Selected || cell.Highlighted);
    }

    [Fact]
    public void CellKeepsASetContentViewElseFallsBackToItsOwnTransform()
    {
        var bare = new GameObject().AddComponent<UICollectionViewCell>();
        // With no "ContentView" child, the cell uses its own transform.
        Assert.Same(bare.transform, bare.ContentView);
        var cellObject = new GameObject();
        new GameObject("ContentView").transform.parent = cellObject.transform;
        // The object is inactive, so Awake waits until activation, which comes after ContentView
        // is set.
        cellObject.SetActive(false);
        var cell = cellObject.AddComponent<UICollectionViewCell>();
        cell.ContentView = bare.transform;
        cellObject.SetActive(true);
        // The view that was set wins over the child found by name.
        Assert.Same(bare.transform, cell.ContentView);
    }
}
