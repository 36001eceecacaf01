using UnityEngine;

/// <summary>
/// Card of one consumable on the inventory's item tab: its icon, the count held and the equipped
/// mark. A click sets it into the active or passive slot, by its key; one not held can't be set.
/// </summary>
public class ConsumableItemUI : MonoBehaviour
{
    [Header("소비 아이템 키")]
    [SerializeField]
    private CONSUM_KEY itemKey = CONSUM_KEY.CONSUMABLEITEM_ACTIVE_00;

    [Header("인벤토리 UI 매니저")]
    [SerializeField]
    private InventoryUIManager inventoryUIManager;

    [Header("아이템 정보")]
    [SerializeField]
    private UISprite itemSprite;
    [SerializeField]
    private UILabel itemAmountLabel;

    [Header("장착 표시")]
    [SerializeField]
    private GameObject equipMark;

    /// <summary>
    /// Redrawn each time the item tab shows; the card already set in its slot registers itself so
    /// the first swap can redraw it.
    /// </summary>
    private void OnEnable()
    {
        Refresh_ItemInfo();

        if (Check_Equip())
        {
            inventoryUIManager.Init_ConsumUI(this);
        }
    }

    // 액티브 아이템인지 (아니면 패시브)
    public bool Check_ActiveType()
    {
        return itemKey >= CONSUM_KEY.CONSUMABLEITEM_ACTIVE_00 && itemKey <= CONSUM_KEY.CONSUMABLEITEM_ACTIVE_02;
    }

    public int Get_ItemKey()
    {
        return (int)itemKey;
    }

    public void Refresh_ItemInfo()
    {
        CharacterDB charDB = ItemDB.Get_CharacterDB();

        itemSprite.spriteName = TableManager.Get_ConsumableItemSpriteName((int)itemKey);
        itemAmountLabel.text = string.Format("X{0}", charDB.Get_MaterialCount((int)itemKey));
        equipMark.SetActive(Check_Equip());
    }

    private bool Check_Equip()
    {
        CharacterDB charDB = ItemDB.Get_CharacterDB();
        return Check_ActiveType() ? charDB.useActiveItem == (int)itemKey : charDB.usePassiveItem == (int)itemKey;
    }

    /// <summary>
    /// Sets the consumable into its slot and saves; the card already set and one not held ignore
    /// the click.
    /// </summary>
    public void Button_Click()
    {
        if (Check_Equip())
        {
            return;
        }

        if (ItemDB.Get_CharacterDB().Get_MaterialCount((int)itemKey) <= 0)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        inventoryUIManager.Progress_ConsumItemEquipSlot(this);
        ItemDB.Progress_Save();
    }
}
