using UnityEngine;

/// <summary>
/// The notice of the passive consumable used at the start of a race: its icon and its effect.
/// PlayerUI shows it (Progress_UsePassiveItem) and hides it (Progress_PassiveNotShow).
/// </summary>
public class PassivePopup : MonoBehaviour
{
    [SerializeField] private UISprite itemIcon;
    [SerializeField] private UILabel effectLabel;

    public void Refresh_PassivePopup(int itemKey)
    {
        itemIcon.spriteName = TableManager.Get_ConsumableItemSpriteName(itemKey);
        itemIcon.MakePixelPerfect();

        effectLabel.text = Get_EffectString(itemKey);

        gameObject.SetActive(true);
    }

    // 패시브 아이템 효과 (PlayerUI 의 아이템 효과 문자열과 같음)
    private string Get_EffectString(int itemKey)
    {
        switch ((CONSUM_KEY)itemKey)
        {
            case CONSUM_KEY.CONSUMABLEITEM_PASSIVE_00: return "HP+ 20%";
            case CONSUM_KEY.CONSUMABLEITEM_PASSIVE_01: return "POWER+ 20%";
            case CONSUM_KEY.CONSUMABLEITEM_PASSIVE_02: return "SPEED+ 20%";
        }
        return string.Empty;
    }
}
