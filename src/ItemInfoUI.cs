/*
 * Shows one inventory item cell. Init_ItemData fills it from an ItemData, or hides it when the
 * item is null. The cell shows the grade, icon, count, stars, stat, upgrade progress and level
 * lock. Clicks go to InventoryUIManager, which handles selection, pre-equip and the upgrade or
 * disassemble panels. While the tutorial is not finished, a blocker object can make clicks do
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemInfoUI : MonoBehaviour
{
    private ItemData myItemData;
    /// <summary>
    /// Must be assigned from outside. Refresh_ItemInfo and both click handlers call it directly.
    /// </summary>
    public InventoryUIManager inventoryUIManger;
    private CharacterDB charDB;

    [Header("아이템 선택마크")]
    [SerializeField]
    private GameObject selectMark;

    [Header("아이템 정보 셋트")]
    [SerializeField]
    private GameObject itemInfos;

    [Header("아이템 정보")]
    [SerializeField]
    private UISprite gradeBadge;

    [SerializeField]
    private UISprite itemSprite;

    [SerializeField]
    private UILabel itemAmountLabel;

    [SerializeField]
    private GameObject isNewItem;

    [Header("아이템 업그레이드 별")]
    [SerializeField]
    private UISprite[] stars;

    [Header("업그레이드 라벨 & 게이지")]
    [SerializeField]
    private UILabel upgradeLabel;

    [SerializeField]
    private UISlider upgradeGage;

    [Header("장비 장착됨 버튼")]
    [SerializeField]
    private GameObject equipButton;

    [Header("레벨 캡 막기 패널")]
    [SerializeField]
    private GameObject lvCapBlock;

    [SerializeField]
    private UILabel lvCapLabel;

    [Header("능력치 라벨들")]
    [SerializeField]
    private UILabel statLabel;

    [SerializeField]
    private UILabel statNumberLabel;

    [Header("아이템 상태 표시")]
    [SerializeField]
    private GameObject itemState;

    [SerializeField]
    private UISprite stateSprite;

    [Header("튜토리얼용 장착 막기 Obj")]
    [SerializeField]
    private GameObject tutoEquipBlockObj;

    public void Init_ItemData(ItemData tItemData, int amount)
    {
        charDB = ItemDB.Get_CharacterDB();
        myItemData = tItemData;
        // The null item is still stored, so both click handlers return early for an empty cell.
        if (tItemData == null)
        {
            Init_NullData();
            return;
        }

        gradeBadge.spriteName = TableManager.Get_GradeSpriteName(myItemData.itemGrade);
        // The count shows only for stacks of two or more, so an amount of 1 hides "X1".
        itemAmountLabel.gameObject.SetActive((amount > 1));
        itemAmountLabel.text = string.Format("X{0}", amount);
        itemSprite.spriteName = TableManager.GetInstance().Get_ItemIcon(myItemData.itemID, ItemDB.Get_CharacterDB());
        itemSprite.MakePixelPerfect();
        // Only Refresh_LvCap reads charDB, which is set on the first line; Refresh_ItemInfo gets
        // the character DB from ItemDB directly.
        Refresh_ItemInfo();

        Refresh_LvCap();
        isNewItem.SetActive(myItemData.Check_IsNewItem());
    }

    public void Progress_TutorialSetting(bool active)
    {
        // The blocker is changed only while the tutorial is unfinished. After that it stays as it
        // was last set.
        if(ItemDB.Check_TutorialFinished_All() == false)
        {
            tutoEquipBlockObj.SetActive(!active);
        }
    }

    private void Init_NullData()
    {
        gradeBadge.enabled = false;
        itemAmountLabel.enabled = false;
        itemSprite.enabled = false;
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].enabled = false;
        }
        // Stars and other sprites are disabled one by one, and the rest of the info is hidden
        // through its parent object.
        itemInfos.SetActive(false);
        isNewItem.SetActive(false);
    }

    public void Refresh_ItemInfo()
    {
        Refresh_StatLabel();
        Refresh_Stars();
        Refresh_UpgradeInfo();
        // Equipped items register themselves with the manager each time they are refreshed.
        if(ItemDB.Get_CharacterDB().Check_ItemIsEquip(myItemData.uID))
        {
            inventoryUIManger.Regist_ItemInfo(this);
        }
    }

    public void Progress_Select(bool select)
    {
        selectMark.SetActive(select);
    }

    private void Refresh_Stars()
    {
        // There are five star states, so stars must have no more than five entries.
        string[] starsOnOffInfos = new string[5];
        for (int i = 0; i < starsOnOffInfos.Length; i++)
        {
            // Set items light every star. Other items light one star per enchant level; for
            // example, curEnchantVal 2 lights stars 0 and 1.
            if (i < myItemData.curEnchantVal || myItemData.Check_TypeIsBikeSet() == true || myItemData.Check_TypeIsWearSet() == true)
            {
                starsOnOffInfos[i] = "icon-Star_on";
            }
            else
            {
                starsOnOffInfos[i] = "icon-Star_off";
            }
        }

        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].spriteName = starsOnOffInfos[i];
        }
    }

    private void Refresh_StatLabel()
    {
        List<ItemAttributeInfo> item_Attribute = myItemData.Get_StatList();

        if (myItemData.Check_TypeIsBikeSet() == true || myItemData.Check_TypeIsWearSet() == true)
        {
            // For set items the label shows the localized text up to the first colon, so "A:B"
            // shows "A".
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
        else if (item_Attribute.Count > 0)
        {
            // A non-set item with no attributes leaves the label text unchanged.
            statLabel.TextKey = Get_StatLocalKey(item_Attribute[0].statKey);
        }

        statNumberLabel.text = Get_StatValue();
    }

    private void Refresh_UpgradeInfo()
    {
        // Items at enchant level 5 or above, and set items, always show "100/100" and a full
        // gauge.
        if (myItemData.curEnchantVal >= 5 || myItemData.Check_TypeIsWearSet() == true || myItemData.Check_TypeIsBikeSet() == true)
        {
            upgradeLabel.text = string.Format("{0:0}/{1}", 100, 100);
            upgradeGage.value = 1;

            return;
        }

        // For example, enchantCount 3 out of 12 needed gives 25, shown as "25/100" with the gauge
        // at 0.25. The {0:0} format rounds to a whole number.
        float percentage = ((float)myItemData.enchantCount / (float)myItemData.Get_UpgradeNeedTotalAmount()) * 100f;
        upgradeLabel.text = string.Format("{0:0}/{1}", percentage, 100);
        upgradeGage.value = ((float)myItemData.enchantCount / (float)myItemData.Get_UpgradeNeedTotalAmount());
    }

    private void Refresh_LvCap()
    {
        // The lock panel shows while the character's level is below the item's required level. The
        // level label is set either way.
        lvCapBlock.SetActive((charDB.Get_Level() < myItemData.iRestrictionLv));
        lvCapLabel.text = string.Format("Lv.{0}", myItemData.iRestrictionLv);
    }

    public void Refresh_Equip(bool equip)
    {
        if (equipButton != null)
        {
            equipButton.SetActive(equip);
        }
    }

    private string Get_StatName(int statKey)
    {
        if (myItemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SET) == true || myItemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_SET) == true)
        {
            return TableManager.GetInstance().Get_LocalizationText(60002262);
        }
        else
        {
            return TableManager.GetInstance().Get_LocalizationText(statKey);
        }
    }

    /// <summary>
    /// Set items always use key 60002262. Other items pass their stat key through unchanged.
    /// </summary>
    private int Get_StatLocalKey(int statKey)
    {
        if (myItemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SET) == true || myItemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_SET) == true)
        {
            return 60002262;
        }
        else
        {
            return statKey;
        }
    }

    private string Get_StatValue()
    {
        if (myItemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SET) == true || myItemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_SET) == true)
        {
            // Set items show the first attribute's value times six. Other items show the item's
            // final stat.
            return (myItemData.attributeList[0].statValue * 6).ToString();
        }
        else
        {
            return myItemData.Get_FinalStat().ToString();
        }
    }

    public ITEM_TYPE Get_MyItemType()
    {
        return myItemData.itemType;
    }

    public int Get_ItemUID()
    {
        return myItemData.uID;
    }

    public ItemData Get_ItemData()
    {
        return myItemData;
    }

    public void Button_Click()
    {
        if(myItemData == null)
        {
            return;
        }

        // During the tutorial a visible blocker ignores the click. Otherwise the click hides the
        // tutorial arrow before the usual selection.
        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            if(tutoEquipBlockObj.activeSelf == true)
            {
                // 아이템 정보 UI 변경 안되도록 막기 
                return;
            }

            inventoryUIManger.Progress_TutoArrowDisactive();
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        myItemData.isNew = false;
        isNewItem.SetActive(false);
        inventoryUIManger.Refresh_SelectInfo(this);
        inventoryUIManger.Progress_InfoUIHandle(this);
        inventoryUIManger.Refresh_StatGage();
    }

    public void Button_ItemClick()
    {
        if (myItemData == null)
        {
            return;
        }

        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            if (tutoEquipBlockObj.activeSelf == true)
            {
                // 아이템 정보 UI 변경 안되도록 막기 
                return;
            }
        }

        myItemData.isNew = false;
        isNewItem.SetActive(false);

        // With the left panel closed, the click pre-equips the item. With it open, the upgrade
        // popup accepts any item, while other popups accept only items that can be disassembled.
        if (inventoryUIManger.Check_LeftPanelActive() == false)
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
            Progress_Select(true);
            inventoryUIManger.Progress_PreEquipItem(this, myItemData);
        }
        else if (inventoryUIManger.Check_LeftPanelActive() == true)
        {
            if(inventoryUIManger.Check_LeftPopup(InventoryLeftPopup.LeftPopUp.Upgrade))
            {
                SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
                inventoryUIManger.Refresh_SelectInfo(this);
                inventoryUIManger.Progress_InfoUIHandle(this);
            }
            else if (Check_CanDisassemble() == true)
            {
                SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
                inventoryUIManger.Refresh_SelectInfo(this);
                inventoryUIManger.Progress_InfoUIHandle(this);
            }
        }
    }

    /// Upgrade, Disassemble과 함께 쓰이는 메서드
    public void Refresh_InitUI()
    {
        itemState.SetActive(false);
    }

    public void Refresh_Upgrade()
    {
        itemState.SetActive(true);
        stateSprite.spriteName = "icon-Upgrade";
    }

    public void Refresh_Disassemble()
    {
        itemState.SetActive(true);
        stateSprite.spriteName = "icon-Disassemble";
    }

    /// 장비 장착 Check
    public bool Check_Equip()
    {
        // The equipped state is read from the equip button, so it matches the last call to
        // Refresh_Equip.
        return equipButton.activeSelf;
    }

    // 기본 부품인지 체크
    public bool Check_BasicItem()
    {
        CharacterDB tempCharDB = ItemDB.Get_CharacterDB();
        // An item counts as basic when its uID equals the basic uID for its wear or bike type and
        // the character's bodyID. Any other type is never basic.
        if (myItemData.itemType.Check_TypeIsWear())
        {
            if (myItemData.uID == myItemData.itemType.Get_BasicWearUID(tempCharDB.bodyID))
                return true;
            else
                return false;
        }
        else if (myItemData.itemType.Check_TypeIsBike())
        {
            if (myItemData.uID == myItemData.itemType.Get_BasicBikeUID(tempCharDB.bodyID))
                return true;
            else
                return false;
        }
        else
            return false;
    }

    public bool Check_SetItem()
    {
        return myItemData.Check_TypeIsBikeSet() || myItemData.Check_TypeIsWearSet();
    }

    public bool Check_CanDisassemble()
    {
        // An item can be disassembled only if it is neither equipped nor a set item.
        if (Check_Equip() == true)
        {
            return false;
        }

        if (Check_SetItem() == true)
        {
            return false;
        }

        return true;
    }
}
