// Stand-in for NGUI (the Unity UI kit), written for this project from how the game's scripts call it; not NGUI's code.
// Tweens move a value of their object from `from` to `to` over `duration` seconds, frame by frame in
// Update as the engine loop steps.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The base of the tweens. The tween factor runs from 0 to 1 (forward) or 1 to 0 (reverse) over
/// duration seconds, after delay; each frame the factor, shaped by method and animationCurve, is given
/// to the tween's OnUpdate. A Once tween that reaches its end sets the final value, disables itself
/// and runs onFinished with current set to it; Loop starts over, PingPong turns round. A duration of
/// 0 reaches the end at once. The first frame after the tween starts (it is enabled, played or
/// reset) only applies the current factor.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
    public enum Style { Once, Loop, PingPong }

    /// <summary>The tween whose onFinished is running.</summary>
    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    /// <summary>Shapes the factor; linear from (0, 0) to (1, 1) by default.</summary>
    public AnimationCurve animationCurve = LinearCurve();
    /// <summary>Moves with real time (Time.unscaledDeltaTime) rather than game time.</summary>
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    /// <summary>Begin only reuses a tween of group 0.</summary>
    public int tweenGroup;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float mFactor;
    int mDirection = 1;
    bool mStarted;
    int mStartFrame;
    float mDelayLeft;

    static AnimationCurve LinearCurve() { return new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f)); }

    void OnDisable() { mStarted = false; }

    protected virtual void Update()
    {
        Advance(ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime);
    }

    void Advance(float dt)
    {
        if (!mStarted)
        {
            mStarted = true;
            mStartFrame = Time.frameCount;
            mDelayLeft = delay;
            dt = 0f;
        }
        else if (Time.frameCount == mStartFrame) dt = 0f;

        if (mDelayLeft > 0f)
        {
            mDelayLeft -= dt;
            if (mDelayLeft > 0f) return;
            dt = -mDelayLeft;
            mDelayLeft = 0f;
        }

        if (duration <= 0f)
        {
            mFactor = mDirection > 0 ? 1f : 0f;
            Finish();
            return;
        }

        mFactor += dt / duration * mDirection;
        switch (style)
        {
            case Style.Loop:
                if (mFactor > 1f || mFactor < 0f) mFactor -= (float)Math.Floor(mFactor);
                break;
            case Style.PingPong:
                if (mFactor > 1f)
                {
                    mFactor = 1f - (mFactor - (float)Math.Floor(mFactor));
                    mDirection = -mDirection;
                }
                else if (mFactor < 0f)
                {
                    mFactor = -mFactor;
                    mFactor -= (float)Math.Floor(mFactor);
                    mDirection = -mDirection;
                }
                break;
            default:
                if ((mDirection > 0 && mFactor >= 1f) || (mDirection < 0 && mFactor <= 0f))
                {
                    Finish();
                    return;
                }
                break;
        }
        Sample(mFactor, false);
    }

    void Finish()
    {
        mFactor = Mathf.Clamp01(mFactor);
        Sample(mFactor, true);
        enabled = false;
        UITweener before = current;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = before; }
    }

    /// <summary>Applies the value of this factor (0 to 1) to the object.</summary>
    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        switch (method)
        {
            case Method.EaseIn: val = 1f - (float)Math.Cos(val * Math.PI / 2); break;
            case Method.EaseOut: val = (float)Math.Sin(val * Math.PI / 2); break;
            case Method.EaseInOut: val = (1f - (float)Math.Cos(val * Math.PI)) / 2f; break;
            case Method.BounceIn: val = 1f - BounceOut(1f - val); break;
            case Method.BounceOut: val = BounceOut(val); break;
        }
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(val) : val, isFinished);
    }

    /// <summary>A ball dropped on the floor: 0 to 1 with three smaller bounces on the way.</summary>
    static float BounceOut(float t)
    {
        const float n = 7.5625f, d = 2.75f;
        if (t < 1f / d) return n * t * t;
        if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
        if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
        t -= 2.625f / d;
        return n * t * t + 0.984375f;
    }

    /// <summary>Sets the tweened value for this (shaped) factor.</summary>
    protected abstract void OnUpdate(float factor, bool isFinished);

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    /// <summary>Plays towards `to` (forward) or `from`, from where the tween is now, and enables it.</summary>
    public void Play(bool forward)
    {
        mDirection = forward ? 1 : -1;
        if (!enabled) enabled = true;
        if (!mStarted) Advance(0f);
    }

    /// <summary>Goes back to the start of the current direction (factor 0 forward, 1 in reverse) and applies it.</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mDirection < 0 ? 1f : 0f;
        Sample(mFactor, false);
    }

    /// <summary>The tween of this type (group 0) on the object, added if missing, reset to play once
    /// forward over this duration with a linear curve and no onFinished, and enabled.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = null;
        foreach (T t in go.GetComponents<T>())
            if (t.tweenGroup == 0) { comp = t; break; }
        if (comp == null) comp = go.AddComponent<T>();
        comp.mStarted = false;
        comp.mFactor = 0f;
        comp.mDirection = 1;
        comp.duration = duration;
        comp.style = Style.Once;
        comp.animationCurve = LinearCurve();
        if (comp.onFinished == null) comp.onFinished = new List<EventDelegate>();
        comp.onFinished.Clear();
        comp.enabled = true;
        return comp;
    }

    internal static float Lerp(float a, float b, float t) { return a + (b - a) * t; }
    internal static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
}

/// <summary>Tweens the alpha of the widget or panel (UIRect) on its object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    float mAlpha = 1f;

    /// <summary>The alpha of the object's UIRect (kept here when there is none).</summary>
    public float value
    {
        get { UIRect rect = GetComponent<UIRect>(); return rect != null ? rect.alpha : mAlpha; }
        set { UIRect rect = GetComponent<UIRect>(); if (rect != null) rect.alpha = value; else mAlpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Lerp(from, to, factor); }

    /// <summary>Fades the object from its current alpha to this one over duration seconds.</summary>
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f) comp.Sample(1f, true);
        return comp;
    }
}

/// <summary>Tweens the object's local scale.</summary>
public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = Lerp(from, to, factor); }
}

/// <summary>Tweens the object's local position, or its world position with worldSpace.</summary>
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool worldSpace;

    public Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Lerp(from, to, factor); }
}

/// <summary>Tweens the object's local rotation between two sets of Euler angles (degrees).</summary>
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = Quaternion.Euler(Lerp(from, to, factor)); }
}
