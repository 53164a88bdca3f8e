// Stand-in for NGUI, the UI library the game's screens are made of: widgets, panels, buttons,
// inputs, the UI camera and event delegates, with the members the game's scripts call.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    [SerializeField] private Color mColor = Color.white;
    [SerializeField] private int mWidth = 100;
    [SerializeField] private int mHeight = 100;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public int width
    {
        get { return mWidth; }
        set { mWidth = value; }
    }

    public int height
    {
        get { return mHeight; }
        set { mHeight = value; }
    }

    /// <summary>
    /// Nothing is anchored in the stand-in, so there is nothing to update.
    /// </summary>
    public void ResetAndUpdateAnchors()
    {
    }
}

public class UISprite : UIWidget
{
}

public class UILabel : UIWidget
{
    [SerializeField] private string mText = "";

    public string text
    {
        get { return mText; }
        set { mText = value; }
    }
}

/// <summary>
/// The panel's clipping height.
/// </summary>
public class UIPanel : MonoBehaviour
{
    [SerializeField] private float mHeight;

    public float height
    {
        get { return mHeight; }
        set { mHeight = value; }
    }
}

public class UIGrid : MonoBehaviour
{
}

/// <summary>
/// A tap reaches the button as an OnClick message, as the UI camera sends it; the button then
/// runs its onClick delegates.
/// </summary>
public class UIButton : MonoBehaviour
{
    public static UIButton current;

    public GameObject tweenTarget;
    public Color defaultColor = Color.white;
    public Color hover = Color.white;
    public Color pressed = Color.white;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>
    /// Colours the widget of tweenTarget (or of the button's own object) with defaultColor.
    /// </summary>
    public void UpdateColor(bool instant)
    {
        var widget = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UIWidget>();
        if (widget != null)
            widget.color = defaultColor;
    }

    private void OnClick()
    {
        current = this;
        EventDelegate.Execute(onClick);
        current = null;
    }
}

public class UIInput : MonoBehaviour
{
    public static UIInput current;

    [SerializeField] private string mValue = "";
    public List<EventDelegate> onChange = new List<EventDelegate>();

    /// <summary>
    /// A new text runs onChange, with current set to this input.
    /// </summary>
    public string value
    {
        get { return mValue; }
        set
        {
            if (mValue == value)
                return;
            mValue = value;
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }
}

/// <summary>
/// Marks the camera that draws NGUI's layers and takes the taps on them.
/// </summary>
public class UICamera : MonoBehaviour
{
    /// <summary>
    /// The UI camera whose camera draws the layer, or null.
    /// </summary>
    public static UICamera FindCameraForLayer(int layer)
    {
        return Object.FindObjectsOfType<UICamera>().FirstOrDefault(c =>
        {
            var camera = c.GetComponent<Camera>();
            return camera != null && (camera.cullingMask & (1 << layer)) != 0;
        });
    }
}

public class EventDelegate
{
    public delegate void Callback();

    private readonly Callback _callback;

    public EventDelegate(Callback callback)
    {
        _callback = callback;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        var eventDelegate = new EventDelegate(callback);
        list.Add(eventDelegate);
        return eventDelegate;
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        return list.RemoveAll(d => d._callback == callback) > 0;
    }

    public static void Execute(List<EventDelegate> list)
    {
        foreach (var eventDelegate in list.ToArray())
            eventDelegate._callback();
    }
}

public static class NGUITools
{
    /// <summary>
    /// Puts every child of the transform, at any depth, on the layer; the transform itself keeps
    /// its own.
    /// </summary>
    public static void SetChildLayer(Transform t, int layer)
    {
        foreach (Transform child in t)
        {
            child.gameObject.layer = layer;
            SetChildLayer(child, layer);
        }
    }
}
