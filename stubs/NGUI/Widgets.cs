// Stand-in for NGUI (the Unity UI kit), written for this project from how the game's scripts call it; not NGUI's code.
// Nothing is drawn: each widget keeps the values the game gives it (text, colour, alpha, size, depth,
// sprite name, enabled) so that the game's scripts can read them back.
using UnityEngine;

/// <summary>Something of the UI with an alpha: a widget or a panel.</summary>
public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

/// <summary>A rectangle of the UI with a colour, a size, a pivot and a drawing depth.</summary>
public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public int width { get { return mWidth; } set { mWidth = value < 0 ? 0 : value; } }
    public int height { get { return mHeight; } set { mHeight = value < 0 ? 0 : value; } }
    public int depth { get { return mDepth; } set { mDepth = value; } }

    /// <summary>Where the pivot sits in the rectangle: (0, 0) bottom left to (1, 1) top right.</summary>
    public Vector2 pivotOffset { get { return PivotOffset(mPivot); } }

    public static Vector2 PivotOffset(Pivot p)
    {
        float x = p == Pivot.TopLeft || p == Pivot.Left || p == Pivot.BottomLeft ? 0f
            : p == Pivot.TopRight || p == Pivot.Right || p == Pivot.BottomRight ? 1f : 0.5f;
        float y = p == Pivot.BottomLeft || p == Pivot.Bottom || p == Pivot.BottomRight ? 0f
            : p == Pivot.TopLeft || p == Pivot.Top || p == Pivot.TopRight ? 1f : 0.5f;
        return new Vector2(x, y);
    }

    /// <summary>The corners in the widget's own space: bottom left, top left, top right, bottom right.</summary>
    public Vector3[] localCorners
    {
        get
        {
            Vector2 po = pivotOffset;
            float x0 = -po.x * mWidth, y0 = -po.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
            return new[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
        }
    }

    /// <summary>The same corners in world space, in the same order.</summary>
    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] corners = localCorners;
            for (int i = 0; i < corners.Length; i++) corners[i] = transform.TransformPoint(corners[i]);
            return corners;
        }
    }

    /// <summary>Sizes the widget to its content where the stand-in knows the content's size.</summary>
    public virtual void MakePixelPerfect() { }
}

/// <summary>A widget drawn from an image: how it is filled and flipped.</summary>
public abstract class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Filled }
    public enum Flip { Nothing, Horizontally }

    [SerializeField] protected Type mType = Type.Simple;
    [SerializeField] protected Flip mFlip = Flip.Nothing;
    [SerializeField] protected float mFillAmount = 1f;

    public Type type { get { return mType; } set { mType = value; } }
    public Flip flip { get { return mFlip; } set { mFlip = value; } }
    /// <summary>How much of a Filled sprite shows, 0 to 1.</summary>
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

/// <summary>A sprite out of an atlas, named by spriteName.</summary>
public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName = "";

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
    public string spriteName { get { return mSpriteName; } set { mSpriteName = value ?? ""; } }
    // MakePixelPerfect stays UIWidget's: the stand-in's atlases hold no sprite sizes, so the sprite keeps its size.
}

/// <summary>A widget that shows a whole texture.</summary>
public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }

    /// <summary>Takes the texture's own size.</summary>
    public override void MakePixelPerfect()
    {
        if (mTexture == null) return;
        width = mTexture.width;
        height = mTexture.height;
    }
}

/// <summary>A text widget.</summary>
public partial class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    [SerializeField] Font mTrueTypeFont;
    [SerializeField] Color mEffectColor = Color.black;

    public string text { get { return mText; } set { mText = value ?? ""; } }
    /// <summary>The dynamic (TrueType) font the label is written with.</summary>
    public Font trueTypeFont { get { return mTrueTypeFont; } set { mTrueTypeFont = value; } }
    /// <summary>The colour of the shadow or outline.</summary>
    public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }
}

/// <summary>A set of sprites packed in one texture; the stand-in keeps no sprite data.</summary>
public class UIAtlas : MonoBehaviour
{
}

/// <summary>Draws the widgets below it; here it keeps an alpha, a depth and the clipping offset that scrolling moves.</summary>
public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;
    [SerializeField] Vector2 mClipOffset = Vector2.zero;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    /// <summary>How far the clipped area is moved from the panel's position (a scroll view moves it opposite to its content).</summary>
    public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }
}
