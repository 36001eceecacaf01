using UnityEngine;

/// <summary>
/// One ability of a shop product: the stat's icon and its value.
/// </summary>
public class AbilityInfo : MonoBehaviour
{
    [SerializeField] private UISprite abilityImg;      // 능력치 아이콘
    [SerializeField] private UILabel abilityValLabel;  // 능력치 값

    /// <summary>
    /// statKey is the stat's item id (e.g. 20800001 top speed); its item type picks the icon, and a
    /// key missing from the item table leaves the icon empty.
    /// </summary>
    public void SetAttributeInfo(int statKey, int statValue)
    {
        ItemData statItem = TableManager.GetInstance().Get_DBItem(statKey);
        abilityImg.spriteName = statItem != null ? Defines.StrSpriteName.Get_SpriteNamToType(statItem.itemType) : string.Empty;
        abilityValLabel.text = statValue.ToString();
    }
}
