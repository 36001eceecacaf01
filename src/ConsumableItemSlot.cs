using UnityEngine;

/// <summary>
/// The active or the passive consumable slot of the inventory's item tab: the icon and count of the
/// consumable set there (CharacterDB.useActiveItem / usePassiveItem, 0 for none). A click empties
/// it.
/// </summary>
public class ConsumableItemSlot : MonoBehaviour
{
    private enum ConsumableSlotType
    {
        ACTIVE,
        PASSIVE,
    }

    [Header("슬롯 종류")]
    [SerializeField]
    private ConsumableSlotType slotType = ConsumableSlotType.ACTIVE;

    [Header("인벤토리 UI 매니저")]
    [SerializeField]
    private InventoryUIManager inventoryUIManager;

    [Header("아이템 정보")]
    [SerializeField]
    private UISprite itemSprite;
    [SerializeField]
    private UILabel itemAmountLabel;

    private void Start()
    {
        Init_Data();
    }

    /// <summary>
    /// Reads the slot's consumable from the character again; an empty slot hides icon and count.
    /// </summary>
    public void Init_Data()
    {
        CharacterDB charDB = ItemDB.Get_CharacterDB();
        int itemKey = Get_ItemKey(charDB);

        itemSprite.enabled = (itemKey != 0);
        itemAmountLabel.enabled = (itemKey != 0);
        if (itemKey == 0)
        {
            return;
        }

        itemSprite.spriteName = TableManager.Get_ConsumableItemSpriteName(itemKey);
        itemAmountLabel.text = string.Format("X{0}", charDB.Get_MaterialCount(itemKey));
    }

    private int Get_ItemKey(CharacterDB charDB)
    {
        return slotType == ConsumableSlotType.ACTIVE ? charDB.useActiveItem : charDB.usePassiveItem;
    }

    /// <summary>
    /// Takes the consumable out of the slot and saves; the card that was set is redrawn unmarked.
    /// </summary>
    public void Button_Click()
    {
        CharacterDB charDB = ItemDB.Get_CharacterDB();
        if (Get_ItemKey(charDB) == 0)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        if (slotType == ConsumableSlotType.ACTIVE)
        {
            charDB.useActiveItem = 0;
            Init_Data();
            inventoryUIManager.Progress_DeSelectActive();
        }
        else
        {
            charDB.usePassiveItem = 0;
            Init_Data();
            inventoryUIManager.Progress_DeSelectPassive();
        }

        ItemDB.Progress_Save();
    }
}
