/*
 * Creates rider icons as children of the minimap. Icons made by AddIcon just follow their target.
 * The icon made by AddIconToPivot also becomes the minimap's pivot icon, and its target becomes
 * the world target whose heading turns the map.
 */
using UnityEngine;

public class MinimapController : MonoBehaviour {

    [SerializeField]
    Minimap minimap;

    [SerializeField]
    GameObject riderIcon;

    //アイコン追加
    public void AddIcon(Transform target)
    {
        Transform iconTransform = Instantiate(riderIcon).GetComponent<Transform>();
        // The icon is parented before its Start runs, because MinimapIcon looks up its Minimap on
        // its parent.
        iconTransform.parent = minimap.transform;
        // Scale is set after reparenting, so the value 10 applies in the minimap's local space.
        iconTransform.localScale = new Vector3(10, 10, 10);

        iconTransform.GetComponent<MinimapIcon>().SetAITarget(target);
    }
    //アイコン追加
    public void AddIconToPivot(Transform target)
    {
        Transform iconTransform = Instantiate(riderIcon).GetComponent<Transform>();
        iconTransform.parent = minimap.transform;
        iconTransform.localScale = new Vector3(10, 10, 10);

        iconTransform.GetComponent<MinimapIcon>().SetPlayerTarget(target);

        SetWorldTarget(target);
        SetIconTarget(iconTransform);
    }
    //ワールドのターゲットを設定
    void SetWorldTarget(Transform Target)
    {
        minimap.worldTarget = Target;
    }
    //アイコンのターゲットを設定
    void SetIconTarget(Transform target)
    {
        minimap.minimapTarget = target;
    }
}
