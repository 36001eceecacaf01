/*
 * Shows one side of an upgrade comparison, either the current item or the upgraded one, as chosen
 * by the serialized slotInfo. Init_SlotData fills the slot from an ItemInfoUI or clears it when
 * given null. The current slot lights stars for the enchant level, and the upgrade slot lights one
 * more, up to five. Refresh_ItemStat writes the stat number and shows MAX for a fully upgraded
 * item in the upgrade slot.
 */
using UnityEngine;

public class UpgradeSlot : MonoBehaviour
{
    [SerializeField]
    private UpgradeSlotInfo slotInfo;
    private ItemInfoUI infoUI;

    [Header("할당되야할 패널")]
    [SerializeField]
    private InventoryLeftPopup leftPopup;

    [Header("아이템 정보")]
    [SerializeField]
    private UISprite itemGrade;
    [SerializeField]
    private UISprite itemSprite;

    [Header("별 정보")]
    [SerializeField]
    private UISprite[] stars;

    [Header("능력치 정보")]
    [SerializeField]
    private UILabel statLabel;
    [SerializeField]
    private UILabel statCountLabel;

    public void Init_SlotData(ItemInfoUI tInfoUI)
    {
        if(tInfoUI == null)
        {
            Init_Null();
            return;
        }

        infoUI = tInfoUI;
        itemGrade.enabled = true;
        itemGrade.spriteName = TableManager.Get_GradeSpriteName(infoUI.Get_ItemData().itemGrade);
        itemGrade.MakePixelPerfect();
        itemSprite.enabled = true;
        itemSprite.spriteName = TableManager.GetInstance().Get_ItemIcon(infoUI.Get_ItemData().itemID, ItemDB.Get_CharacterDB());
        itemSprite.MakePixelPerfect();

        Refresh_Star();

        if (tInfoUI.Get_ItemData().Check_TypeIsBikeSet() || tInfoUI.Get_ItemData().Check_TypeIsWearSet())
        {
            // Key 0 is not one of the listed keys, so it maps to 60002262. The text is then cut at
            // the first colon, so "A:B" shows "A".
            statLabel.TextKey = Get_StatLocalKey(0);
            string setStatName = TableManager.GetInstance().Get_LocalizationText(Get_StatLocalKey(0));
            if (setStatName.Contains(":") == true)
            {
                statLabel.text = setStatName.Substring(0, setStatName.IndexOf(":"));
            }
            else
            {
                statLabel.text = setStatName;
            }
        }
        else
        {
            // Non-set items need at least one attribute. A stat key outside the six listed ones
            // shows text 60002262.
            statLabel.TextKey = Get_StatLocalKey(tInfoUI.Get_ItemData().attributeList[0].statKey);
        }
    }

    private string Get_StatKey(int key)
    {
        switch (key)
        {
            case 20800001:
                return "Max Speed";
            case 20800002:
                return "0 To 100";
            case 20800004:
                return "Jump";
            case 20800006:
                return "Power Charge";
            case 20800003:
                return "Run Speed";
            case 20800005:
                return "Total Power";
            default:
                return "Total Ability";
        }
    }

    private int Get_StatLocalKey(int key)
    {
        // The six listed stat keys map to themselves, and any other key maps to 60002262.
        switch (key)
        {
            case 20800001:
                return 20800001;
            case 20800002:
                return 20800002;
            case 20800003:
                return 20800003;
            case 20800004:
                return 20800004;
            case 20800005:
                return 20800005;
            case 20800006:
                return 20800006;
            default:
                return 60002262;
        }
    }

    private enum UpgradeSlotInfo
    {
        currentSlot,
        UpgradeSlot,
    }

    public void Refresh_ItemStat(int stat)
    {
        string statText = string.Empty;
        // A stat of zero or less shows an empty label. For example, 0 shows "" and 12 shows "12".
        if(stat <= 0)
        {
            statText = string.Empty;
        }
        else
        {
            statText = stat.ToString();
        }

        // The upgrade slot shows "MAX" for items at enchant level 5 or above, whatever the stat
        // is.
        if(slotInfo == UpgradeSlotInfo.UpgradeSlot && infoUI != null)
        {
            if (infoUI.Get_ItemData().curEnchantVal >= 5)
            {
                statText = "MAX";
            }
        }
        statCountLabel.text = statText;
    }

    private void Init_Null()
    {
        // infoUI is cleared before Refresh_ItemStat, so the MAX check is skipped and the label
        // ends up empty.
        infoUI = null;
        Init_StartFalse();
        itemGrade.enabled = false;
        itemSprite.enabled = false;
        statLabel.text = string.Empty;
        Refresh_ItemStat(0);
    }

    private void Init_StartFalse()
    {
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].enabled = false;
        }
    }

    public void Refresh_Star()
    {
        for (int i = 0; i < stars.Length; i++)
        {
            // Stars are shown only while the slot holds an item.
            stars[i].enabled = (infoUI != null);
        }

        if(infoUI == null)
        {
            return;
        }

        // For example, curEnchantVal 3 lights 3 stars in the current slot and 4 in the upgrade
        // slot, and curEnchantVal 5 stays at 5 in the upgrade slot.
        int starCount = 1;
        if (slotInfo == UpgradeSlotInfo.currentSlot)
        {
            starCount = infoUI.Get_ItemData().curEnchantVal;
        }
        else
        {
            starCount = infoUI.Get_ItemData().curEnchantVal + 1;
            if(starCount >= 5)
            {
                starCount = 5;
            }
        }

        for (int i = 0; i < stars.Length; i++)
        {
            if (i < starCount)
            {
                stars[i].spriteName = "icon-Star_on";
            }
            else
            {
                stars[i].spriteName = "icon-Star_off";
            }
        }
    }

    /// <summary>
    /// Takes the level directly instead of from the item. It still hides the stars when the slot is
    /// empty, but sets their sprites anyway. A level of 7 lights 5 stars, and 0 or less lights
    /// none.
    /// </summary>
    public void Refresh_Star(int enchantLevel)
    {
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].enabled = (infoUI != null);
        }

        if(enchantLevel >= 5)
        {
            enchantLevel = 5;
        }

        for (int i = 0; i < stars.Length; i++)
        {
            if (i < enchantLevel)
            {
                stars[i].spriteName = "icon-Star_on";
            }
            else
            {
                stars[i].spriteName = "icon-Star_off";
            }
        }
    }
}
