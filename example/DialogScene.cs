/*
 * Builds in code the scene the game starts in, then gives text access to the dialog it shows.
 * Build defines two layers, a UI camera and an overlay camera, and registers a DialogView prefab
 * made by DialogViewPrefab and Child. Only after that does it add AppDelegate, which starts the
 * app. Dialog, TapNext and Screen then work on whatever DialogView is in the scene, and Screen
 * reports a closed dialog when there is none.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UIKit;
using UnityEngine;

/// <summary>
/// What Unity's player and editor would provide for the game's start: the layers, the scene's two
/// cameras, the DialogView prefab, and the object that carries AppDelegate.
/// </summary>
public static class DialogScene
{
    public static void Build()
    {
        UnityPlayer.Reset();
        Application.dataPath = AppContext.BaseDirectory;
        UnityPlayer.DefineLayer("WorldOverlay", 8);
        UnityPlayer.DefineLayer("Dialog", 9);

        var uiCamera = new GameObject("UI Camera").AddComponent<Camera>();
        // A culling mask is a bit set of layers, so each camera draws only the layer that
        // NameToLayer returns; with WorldOverlay defined as 8 above, the overlay mask is 1 << 8 =
        // 256.
        uiCamera.cullingMask = 1 << LayerMask.NameToLayer("UI");
        uiCamera.gameObject.AddComponent<UICamera>();
        var overlayCamera = new GameObject("WorldOverlay Camera").AddComponent<Camera>();
        overlayCamera.tag = "WorldOverlayCamera";
        overlayCamera.cullingMask = 1 << LayerMask.NameToLayer("WorldOverlay");

        // The prefab is registered before AppDelegate is added, because AppDelegate's Awake sets
        // MvvmCross up and starts the app, which can show the dialog at once.
        UnityPlayer.RegisterPrefab("Views/UI/DialogView", DialogViewPrefab());
        new GameObject("Main").AddComponent<AppDelegate>();
    }

    private static GameObject DialogViewPrefab()
    {
        var root = new GameObject("DialogView");
        root.SetActive(false);
        var view = root.AddComponent<DialogView>();
        view.ClippingPanel = Child<UIPanel>(root, "ClippingPanel");
        view.ClippingPanel.height = 400;
        view.BtnNextMessage = Child<UIButton>(root, "BtnNextMessage");
        view.background = Child<Transform>(root, "Background").gameObject;
        view.CollectionView = Child<UICollectionView>(view.ClippingPanel.gameObject, "CollectionView");

        var cell = Child<DialogMessageView>(view.CollectionView.gameObject, "DialogMessageView");
        // The template cell stays inactive; UICollectionView.CreateCell activates each copy it
        // makes.
        cell.gameObject.SetActive(false);
        cell.ImageMessageBox = Child<UISprite>(cell.gameObject, "ImageMessageBox");
        cell.ImageMessageBox.height = 110;
        cell.LabelCharacterName = Child<UILabel>(cell.ImageMessageBox.gameObject, "LabelCharacterName");
        cell.LabelMessage = Child<UILabel>(cell.ImageMessageBox.gameObject, "LabelMessage");
        view.CollectionView.CellTemplate = cell;
        return root;
    }

    private static T Child<T>(GameObject parent, string name) where T : Component
    {
        var child = new GameObject(name);
        child.layer = LayerMask.NameToLayer("UI");
        child.transform.parent = parent.transform;
        // A new GameObject already carries a Transform, so GetComponent returns it for
        // Child<Transform>; other components are added.
        return child.GetComponent<T>() ?? child.AddComponent<T>();
    }

    /// <summary>
    /// The first DialogView found, or null when none exists; Screen treats null as a closed dialog.
    /// </summary>
    public static DialogView Dialog
    {
        get { return UnityEngine.Object.FindObjectsOfType<DialogView>().FirstOrDefault(); }
    }

    /// <summary>
    /// Taps the dialog's Next button, as the UI camera would.
    /// </summary>
    public static void TapNext()
    {
        // Needs an open dialog; Program checks Dialog for null before calling this.
        Dialog.BtnNextMessage.SendMessage("OnClick");
    }

    /// <summary>
    /// One line per bubble shown, in order, then the list's place; or "dialog closed".
    /// </summary>
    public static string Screen()
    {
        DialogView dialog = Dialog;
        if (dialog == null)
            return "dialog closed\n";
        var screen = new StringBuilder();
        foreach (var cell in dialog.CollectionView.ChildList.Select(c => c.GetComponent<DialogMessageView>()))
        {
            // Cells come from ChildList in item order; y is printed in invariant culture with at
            // most two decimals, so -110.456 prints as -110.46 and 3 prints as 3.
            screen.AppendFormat(CultureInfo.InvariantCulture, "{0} {1}: {2} y={3:0.##}\n", cell.ViewModel.IsLeft ? "L" : "R",
                cell.LabelCharacterName.text, cell.LabelMessage.text, cell.transform.localPosition.y);
        }
        screen.AppendFormat(CultureInfo.InvariantCulture, "list y={0:0.##}\n", dialog.CollectionView.transform.localPosition.y);
        return screen.ToString();
    }
}
