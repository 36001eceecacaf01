// Stand-in for NGUI (the Unity UI kit), written for this project from how the game's scripts call it; not NGUI's code.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A call to a method of a script, kept as the script and the method's name so that it survives a copy
/// of the object (Instantiate maps the script to its copy). One made from a Callback also keeps the
/// delegate itself; one made with () and nothing else does nothing when executed.
/// </summary>
[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    /// <summary>Removed from its list by Execute(list) after it has run once.</summary>
    public bool oneShot;

    [NonSerialized] Callback mCallback;

    public EventDelegate() { }
    public EventDelegate(Callback call) { Set(call); }

    public void Set(Callback call)
    {
        mCallback = call;
        if (call == null) { mTarget = null; mMethodName = null; return; }
        mTarget = call.Target as MonoBehaviour;
        mMethodName = call.Method.Name;
    }

    /// <summary>Calls the method; tells whether there was one to call.</summary>
    public bool Execute()
    {
        if (mCallback != null)
        {
            // A delegate bound to a script that has been destroyed is not called.
            if (mCallback.Target is UnityEngine.Object owner && owner == null) return false;
            mCallback();
            return true;
        }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
        MethodInfo method = FindMethod(mTarget.GetType(), mMethodName);
        if (method == null)
        {
            Debug.LogError("EventDelegate: " + mTarget.GetType().Name + " has no method " + mMethodName + "() without parameters.");
            return false;
        }
        try
        {
            method.Invoke(mTarget, null);
        }
        catch (TargetInvocationException e) when (e.InnerException != null)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
        return true;
    }

    static MethodInfo FindMethod(Type type, string name)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (Type t = type; t != null; t = t.BaseType)
        {
            MethodInfo m = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
            if (m != null) return m;
        }
        return null;
    }

    public override string ToString()
    {
        if (mTarget != null) return mTarget.GetType().Name + "." + mMethodName;
        if (mCallback != null) return mCallback.Method.DeclaringType?.Name + "." + mCallback.Method.Name;
        return "[delegate]";
    }

    public override bool Equals(object obj)
    {
        if (obj == null) return false;
        if (obj is Callback cb)
        {
            if (mCallback != null) return mCallback.Equals(cb);
            return ReferenceEquals(cb.Target, mTarget) && cb.Method.Name == mMethodName;
        }
        if (obj is EventDelegate other)
        {
            if (ReferenceEquals(other, this)) return true;
            if (mCallback != null && other.mCallback != null) return mCallback.Equals(other.mCallback);
            return ReferenceEquals(mTarget, other.mTarget) && mMethodName == other.mMethodName;
        }
        return false;
    }

    public override int GetHashCode() { return (mMethodName ?? "").GetHashCode(); }

    #region lists
    /// <summary>Runs every delegate of the list in order; one-shot ones leave the list after running.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count;)
        {
            EventDelegate del = list[i];
            if (del == null) { i++; continue; }
            try { del.Execute(); }
            catch (Exception e) { Debug.LogException(e); }
            // The call may have changed the list; carry on from where this delegate now is.
            if (i >= list.Count) break;
            if (!ReferenceEquals(list[i], del)) { int at = list.IndexOf(del); if (at < 0) continue; i = at; }
            if (del.oneShot) list.RemoveAt(i);
            else i++;
        }
    }

    #endregion
}
