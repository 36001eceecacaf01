// Stand-in for NGUI (the Unity UI kit), written for this project from how the game's scripts call it; not NGUI's code.
// Scroll views, grids and the components that place UI objects. Moves are immediate: nothing springs
// or glides, since nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Scrolls its content (the objects below it) inside the clipped area of the UIPanel on the same
/// object: moving the content moves this object and moves the panel's clipOffset the other way.
/// </summary>
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Custom }

    public Movement movement = Movement.Horizontal;
    /// <summary>The axes a Custom scroll view moves along (1 = free, 0 = fixed).</summary>
    public Vector2 customMovement = new Vector2(1f, 0f);
    /// <summary>Scroll(delta) moves the content by delta × scrollWheelFactor × 100 pixels.</summary>
    public float scrollWheelFactor = 0.25f;

    const float PixelsPerScrollUnit = 100f;

    bool mStartKept;
    Vector3 mStartPosition;
    Vector2 mStartClipOffset;
    bool mPressed;
    Vector3 mLastPointer;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    void Awake() { KeepStart(); }

    void KeepStart()
    {
        if (mStartKept) return;
        mStartKept = true;
        mStartPosition = transform.localPosition;
        UIPanel p = panel;
        mStartClipOffset = p != null ? p.clipOffset : Vector2.zero;
    }

    /// <summary>The part of a move that the movement allows.</summary>
    Vector3 Restrict(Vector3 delta)
    {
        switch (movement)
        {
            case Movement.Horizontal: return new Vector3(delta.x, 0f, 0f);
            case Movement.Vertical: return new Vector3(0f, delta.y, 0f);
            case Movement.Custom: return new Vector3(delta.x * customMovement.x, delta.y * customMovement.y, 0f);
            default: return new Vector3(delta.x, delta.y, 0f);
        }
    }

    /// <summary>Moves the content by this much (in this object's parent space), keeping the clipped area where it is.</summary>
    public void MoveRelative(Vector3 relative)
    {
        KeepStart();
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null)
        {
            Vector2 co = p.clipOffset;
            co.x -= relative.x;
            co.y -= relative.y;
            p.clipOffset = co;
        }
    }

    /// <summary>Puts the content back where it was when the scroll view woke up.</summary>
    public void ResetPosition()
    {
        KeepStart();
        MoveRelative(mStartPosition - transform.localPosition);
        UIPanel p = panel;
        if (p != null) p.clipOffset = mStartClipOffset;
    }

    /// <summary>A scroll wheel or stick: a positive delta scrolls back up (or left), moving the content down (or right).</summary>
    public void Scroll(float delta)
    {
        if (!isActiveAndEnabled || delta == 0f) return;
        float pixels = delta * scrollWheelFactor * PixelsPerScrollUnit;
        MoveRelative(Restrict(new Vector3(pixels, -pixels, 0f)));
    }

    /// <summary>The pointer goes down (true) or up (false) on the content.</summary>
    public void Press(bool pressed)
    {
        if (!isActiveAndEnabled) return;
        mPressed = pressed;
        mLastPointer = Input.mousePosition;
    }

    /// <summary>While pressed, moves the content with the pointer since the last press or drag.</summary>
    public void Drag()
    {
        if (!isActiveAndEnabled || !mPressed) return;
        Vector3 pointer = Input.mousePosition;
        Vector3 delta = pointer - mLastPointer;
        mLastPointer = pointer;
        if (delta != Vector3.zero) MoveRelative(Restrict(delta));
    }
}

/// <summary>
/// Lays its active children out in cells of cellWidth by cellHeight, in rows of maxPerLine
/// (0: no limit), from the top left, then shifted for the pivot. It does so
/// in Start, when Reposition() is called, and in the Update after repositionNow is set.
/// </summary>
public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, CellSnap }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    bool mReposition;

    /// <summary>Set to lay the children out in the next Update.</summary>
    public bool repositionNow { get { return mReposition; } set { if (value) { mReposition = true; enabled = true; } } }

    protected virtual void Start() { Reposition(); }

    protected virtual void Update()
    {
        if (mReposition) Reposition();
    }

    /// <summary>The active children, in sibling order or sorted by sorting.</summary>
    public List<Transform> GetChildList()
    {
        var children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf) children.Add(t);
        }
        switch (sorting)
        {
            case Sorting.Alphabetic: return children.OrderBy(t => t.name, StringComparer.Ordinal).ToList();
            case Sorting.Horizontal: return children.OrderBy(t => t.localPosition.x).ToList();
            case Sorting.Vertical: return children.OrderByDescending(t => t.localPosition.y).ToList();
            default: return children;
        }
    }

    /// <summary>The index-th child of GetChildList(), or null.</summary>
    public Transform GetChild(int index)
    {
        List<Transform> children = GetChildList();
        return index >= 0 && index < children.Count ? children[index] : null;
    }

    public void Reposition()
    {
        mReposition = false;
        List<Transform> children = GetChildList();
        if (arrangement == Arrangement.CellSnap)
        {
            foreach (Transform t in children)
            {
                Vector3 p = t.localPosition;
                if (cellWidth > 0f) p.x = (float)Math.Round(p.x / cellWidth) * cellWidth;
                if (cellHeight > 0f) p.y = (float)Math.Round(p.y / cellHeight) * cellHeight;
                t.localPosition = p;
            }
            return;
        }
        int maxX = 0, maxY = 0;
        var cells = new (Transform t, int x, int y)[children.Count];
        for (int i = 0; i < children.Count; i++)
        {
            int along = maxPerLine > 0 ? i % maxPerLine : i;
            int across = maxPerLine > 0 ? i / maxPerLine : 0;
            int x = arrangement == Arrangement.Horizontal ? along : across;
            int y = arrangement == Arrangement.Horizontal ? across : along;
            cells[i] = (children[i], x, y);
            maxX = Math.Max(maxX, x);
            maxY = Math.Max(maxY, y);
        }
        // Cell (0, 0) sits at the grid's origin for a TopLeft pivot; other pivots shift the block of
        // cells so that the pivot's point of the block lies on the origin.
        Vector2 po = UIWidget.PivotOffset(pivot);
        float shiftX = -po.x * maxX * cellWidth;
        float shiftY = (1f - po.y) * maxY * cellHeight;
        foreach (var c in cells)
        {
            float z = c.t.localPosition.z;
            c.t.localPosition = new Vector3(c.x * cellWidth + shiftX, -c.y * cellHeight + shiftY, z);
        }
    }
}

/// <summary>Centres a child of this object in the clipped area of the scroll view above it.</summary>
public partial class UICenterOnChild : MonoBehaviour
{
    UIScrollView ScrollView { get { return GetComponentInParent<UIScrollView>(); } }

    static Vector3 ClipCenter(UIScrollView view)
    {
        UIPanel p = view.panel;
        Vector2 co = p != null ? p.clipOffset : Vector2.zero;
        return view.transform.TransformPoint(new Vector3(co.x, co.y, 0f));
    }

    /// <summary>Moves the scroll view's content so that a world position sits at the centre of the clipped area.</summary>
    bool MoveToCenter(Vector3 position)
    {
        UIScrollView view = ScrollView;
        if (view == null) return false;
        Transform parent = view.transform.parent;
        Vector3 center = ClipCenter(view);
        Vector3 delta = parent != null
            ? parent.InverseTransformPoint(center) - parent.InverseTransformPoint(position)
            : center - position;
        switch (view.movement)
        {
            case UIScrollView.Movement.Horizontal: delta.y = 0f; break;
            case UIScrollView.Movement.Vertical: delta.x = 0f; break;
            case UIScrollView.Movement.Custom: delta.x *= view.customMovement.x; delta.y *= view.customMovement.y; break;
        }
        delta.z = 0f;
        view.MoveRelative(delta);
        return true;
    }
}

/// <summary>Places its object at a side or corner of the screen; the stand-in places nothing.</summary>
public class UIAnchor : MonoBehaviour { }

/// <summary>
/// Keeps its UI object over a target of the 3D world: each frame the target's place in gameCamera's
/// view is found at the same place of uiCamera's view. Without both cameras it stays where it is.
/// </summary>
public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
    public Camera gameCamera;
    public Camera uiCamera;

    void LateUpdate()
    {
        if (target == null || gameCamera == null || uiCamera == null) return;
        Vector3 viewport = gameCamera.WorldToViewportPoint(target.position);
        Vector3 world = uiCamera.ViewportToWorldPoint(new Vector3(viewport.x, viewport.y, uiCamera.nearClipPlane));
        transform.position = world;
        Vector3 local = transform.localPosition;
        local.z = 0f;
        transform.localPosition = local;
    }
}
