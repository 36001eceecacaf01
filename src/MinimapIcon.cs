/*
 * Each frame, places an icon in the minimap's local space. It takes the target's offset from the
 * world rect, maps world x and z to local x and y, multiplies by positionScale, and turns the icon
 * against the target's yaw.
 */
using UnityEngine;

public class MinimapIcon : MonoBehaviour {

    public Transform target;
    Minimap minimap;

    public Vector3 targetPosition;
    float positionScale = 3.96f;
    
	// Use this for initialization
	void Start ()
    {
        // The icon has to be a child of a Minimap by the time Start runs, otherwise minimap stays
        // null.
        minimap = transform.parent.GetComponent<Minimap>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        if( !target ) { return; }

        AdjustTransform();
	}
    //ミニマップの調整
    void AdjustTransform()
    {
        transform.localPosition = GetRatioPosition() * positionScale;

        transform.localEulerAngles = new Vector3(0f, 0f, -target.eulerAngles.y);
    }
    //ミニマップアイコンの位置取得
    Vector3 GetRatioPosition()
    {
        Vector3 p = minimap.GetWorldPositionToTarget(target.position);
        // For example, an offset of (10, 0, -5) becomes (10, -5, 0), which positionScale turns
        // into (39.6, -19.8, 0).
        return new Vector3(p.x, p.z, 0f);
    }
    //AIの場合、ぶつかるターゲットの設定
    public void SetAITarget(Transform newTarget)
    {
        target = newTarget;
    }

    //プレイヤーターゲットの設定
    public void SetPlayerTarget(Transform targetRider)
    {
        target = targetRider;
        if ( targetRider.GetComponent<RiderControll>() != null)
        {
        }
    }

}
