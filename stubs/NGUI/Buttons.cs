// Stand-in for NGUI (the Unity UI kit), written for this project from how the game's scripts call it; not NGUI's code.
// Buttons, toggles, progress bars and sliders. A click arrives as the OnClick message (SendMessage), as
// NGUI's event system sends it.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Colours the widget of tweenTarget after the button's state: its own colour when Normal, hover,
/// pressed or disabledColor otherwise. The colour changes at once (nothing is drawn to fade).
/// </summary>
public class UIButtonColor : MonoBehaviour
{
    public enum State { Normal, Hover, Pressed, Disabled }

    /// <summary>The object whose widget is coloured; this object unless set. Null: no colouring.</summary>
    public GameObject tweenTarget;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = new Color(128f / 255f, 128f / 255f, 128f / 255f, 1f);

    protected State mState = State.Normal;
    protected Color mDefaultColor = Color.white;
    /// <summary>Set once the target's widget has been found and its colour kept as the default.</summary>
    protected bool mInitDone;
    bool mTargetChosen;

    public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

    protected UIWidget TargetWidget { get { return tweenTarget != null ? tweenTarget.GetComponent<UIWidget>() : null; } }

    void Init()
    {
        if (!mTargetChosen)
        {
            mTargetChosen = true;
            if (tweenTarget == null) tweenTarget = gameObject;
        }
        if (mInitDone) return;
        UIWidget w = TargetWidget;
        if (w == null) return;
        mDefaultColor = w.color;
        mInitDone = true;
        OnInit();
    }

    /// <summary>Runs once, when the target's widget is first found.</summary>
    protected virtual void OnInit() { }

    protected virtual void Awake() { Init(); }

    protected virtual void OnEnable()
    {
        Init();
        if (!isEnabled) SetState(State.Disabled, true);
        else if (tweenTarget != null) SetState(State.Normal, true);
    }

    /// <summary>Enters the state and colours the target's widget for it.</summary>
    public virtual void SetState(State state, bool instant)
    {
        Init();
        mState = state;
        ApplyColor();
    }

    void ApplyColor()
    {
        UIWidget w = TargetWidget;
        if (w == null || !mInitDone) return;
        switch (mState)
        {
            case State.Hover: w.color = hover; break;
            case State.Pressed: w.color = pressed; break;
            case State.Disabled: w.color = disabledColor; break;
            default: w.color = mDefaultColor; break;
        }
    }
}

/// <summary>
/// A button: a click runs onClick with current set to the button. It also swaps the sprite of its
/// target to normalSprite, hoverSprite, pressedSprite or disabledSprite with the state; an empty name
/// leaves the sprite as it is.
/// </summary>
public partial class UIButton : UIButtonColor
{
    /// <summary>The button whose onClick is running.</summary>
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;

    string mNormalSprite;
    UISprite mSprite;

    protected override void OnInit()
    {
        base.OnInit();
        mSprite = TargetWidget as UISprite;
        if (mNormalSprite == null && mSprite != null) mNormalSprite = mSprite.spriteName;
    }

    /// <summary>The sprite of the Normal state: the target sprite's name when the button first saw it.</summary>
    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            if (mState == State.Normal) SetSprite(value);
        }
    }

    /// <summary>Enabled, and its collider (if it has one) is on. Setting it switches the collider
    /// (or, without one, the button) and enters Normal or Disabled.</summary>
    public override bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            if (isEnabled == value) return;
            Collider col = GetComponent<Collider>();
            if (col != null) col.enabled = value;
            else enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    public override void SetState(State state, bool immediate)
    {
        base.SetState(state, immediate);
        switch (state)
        {
            case State.Hover: SetSprite(string.IsNullOrEmpty(hoverSprite) ? mNormalSprite : hoverSprite); break;
            case State.Pressed: SetSprite(string.IsNullOrEmpty(pressedSprite) ? mNormalSprite : pressedSprite); break;
            case State.Disabled: SetSprite(string.IsNullOrEmpty(disabledSprite) ? mNormalSprite : disabledSprite); break;
            default: SetSprite(mNormalSprite); break;
        }
    }

    void SetSprite(string spriteName)
    {
        if (mSprite != null && !string.IsNullOrEmpty(spriteName) && mSprite.spriteName != spriteName) mSprite.spriteName = spriteName;
    }

    /// <summary>The click: runs onClick with current set to this button, when the button is enabled.</summary>
    protected virtual void OnClick()
    {
        if (!isEnabled) return;
        UIButton before = current;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = before; }
    }
}

/// <summary>
/// A check box or a radio button. Toggles of the same group (not 0) are radio buttons: switching one
/// on switches the others off. activeSprite shows (alpha 1) when on and hides (alpha 0) when off.
/// </summary>
public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> list = new List<UIToggle>();

    /// <summary>The toggle whose onChange is running.</summary>
    public static UIToggle current;

    public int group;
    public UIWidget activeSprite;
    /// <summary>The value the toggle takes in Start.</summary>
    public bool startsActive;
    /// <summary>Whether a toggle of a group may be switched off by setting value (leaving none on).</summary>
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive = true;
    bool mStarted;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted) startsActive = value;
            else if (group == 0 || value || optionCanBeNone) Set(value, true);
        }
    }

    void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    void OnDisable() { list.Remove(this); }

    /// <summary>Takes startsActive as the value, once (the game may call it before the engine does).</summary>
    public void Start()
    {
        if (mStarted) return;
        mStarted = true;
        mIsActive = startsActive;
        ShowActive();
    }

    /// <summary>Switches the toggle; when it goes on, the others of its group go off. With notify,
    /// each toggle that changes runs its onChange with current set to it.</summary>
    public void Set(bool state, bool notify = true)
    {
        if (!mStarted)
        {
            mIsActive = state;
            startsActive = state;
            ShowActive();
            return;
        }
        if (mIsActive == state) return;
        if (state && group != 0)
            foreach (UIToggle other in list.ToArray())
                if (other != this && other != null && other.group == group) other.Set(false, notify);
        mIsActive = state;
        ShowActive();
        if (!notify) return;
        UIToggle before = current;
        current = this;
        try { EventDelegate.Execute(onChange); }
        finally { current = before; }
    }

    void ShowActive()
    {
        if (activeSprite != null) activeSprite.alpha = mIsActive ? 1f : 0f;
    }

    /// <summary>The click flips the value.</summary>
    void OnClick()
    {
        Collider col = GetComponent<Collider>();
        if (enabled && (col == null || col.enabled)) value = !value;
    }
}

/// <summary>
/// A bar showing a value from 0 to 1; with numberOfSteps above 1 the value snaps to that many steps.
/// A change of value runs onChange with current set to the bar, and fills a Filled foreground sprite.
/// </summary>
public class UIProgressBar : MonoBehaviour
{
    /// <summary>The bar whose onChange is running.</summary>
    public static UIProgressBar current;

    public UIWidget foregroundWidget;
    public int numberOfSteps;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected float mValue = 1f;

    public float value
    {
        get
        {
            if (numberOfSteps > 1) return (float)Math.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
            return mValue;
        }
        set
        {
            float before = this.value;
            mValue = Mathf.Clamp01(value);
            if (before == this.value) return;
            ForceUpdate();
            if (!isActiveAndEnabled) return;
            UIProgressBar previous = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = previous; }
        }
    }

    /// <summary>Shows the value on the foreground when it is a Filled sprite.</summary>
    public virtual void ForceUpdate()
    {
        if (foregroundWidget is UIBasicSprite sprite && sprite.type == UIBasicSprite.Type.Filled) sprite.fillAmount = value;
    }

    protected virtual void Start() { ForceUpdate(); }
}

/// <summary>A progress bar that the player can drag; here it is driven by value like the bar.</summary>
public class UISlider : UIProgressBar
{
}
