/*
 * Keeps a minimap texture in line with a world area. At start it works out how many world units
 * one minimap unit stands for, and in each physics step it rotates the parent to match the world
 * target's yaw, shifting this transform around the tracked icon. MinimapIcon asks for world
 * offsets through GetWorldPositionToTarget.
 */
using UnityEngine;

public class Minimap : MonoBehaviour {
    
    public UITexture minimapTexture;
    public Transform minimapTarget;
    
    public Vector3 minimapPivot;

    public RectTransform worldRect;
    public Transform worldTarget;

    public Vector2 ratio;
    
    Transform parentTransform;
    
	// Use this for initialization
	void Start ()
    {
        Init();
    }
    //初期化
    void Init()
    {
        GetRatio();
        parentTransform = transform.parent;
    }
    
	void FixedUpdate ()
    {
        // The pivot adjustment runs only while minimapPivot is nonzero. The field is public, and
        // AdjustPivot also overwrites it.
        if(minimapPivot == Vector3.zero ) { return; }

        AdjustPivot();
	}
    //自分の位置を出す
    public Vector3 GetWorldPositionToTarget(Vector3 targetPosition)
    {
        // The offset is taken from the world rect's position to the target, not the other way
        // round.
        return (worldRect).position - targetPosition;
    }
    //自分の位置を出すときの比
    void GetRatio()
    {
        Vector3[] wCorners = new Vector3[4];
        (worldRect).GetWorldCorners(wCorners);
        
        Vector3[] mCorners = minimapTexture.worldCorners;
        
        Vector2 mCornersOffset = new Vector2(mCorners[0].x - mCorners[3].x, mCorners[0].y - mCorners[1].y);
        // The world rect lies flat, so its depth runs along z, while the texture uses y. Corners
        // 0, 1 and 3 are bottom-left, top-left and bottom-right. For example, a world width of 100
        // against a map width of 25 gives ratio.x = 4.
        Vector2 wCornersOffset = new Vector2(wCorners[0].x - wCorners[3].x, wCorners[0].z - wCorners[1].z);

        ratio = new Vector2(Mathf.Abs(wCornersOffset.x / mCornersOffset.x), Mathf.Abs(wCornersOffset.y / mCornersOffset.y));
    }
    
    public void AdjustPivot()
    {
        minimapPivot = minimapTarget.position - transform.position;
        
        transform.position += minimapPivot;
        transform.position = parentTransform.position;
        
        // The parent is rolled about z by the world target's yaw, so the map turns with that
        // target.
        parentTransform.localEulerAngles = new Vector3(0f, 0f, worldTarget.eulerAngles.y);

        transform.position -= minimapPivot;
    }
}
