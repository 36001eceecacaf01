using System.Collections.Generic;

/// <summary>
/// The inventory's side of a character: its wear and bike copies by part, equipping them (a set
/// takes every part of its kind, a part ends the set), the material and consumable counts, and the
/// consumables set into the race's active and passive slots.
/// </summary>
public partial class CharacterDB
{
    // 인벤토리 의상 분류 순서 (가운데 버튼 0 ~ 6)
    private static readonly ITEM_TYPE[] INVENTORY_WEAR_TYPES =
    {
        ITEM_TYPE.EQUIP_WEAR_HELMET, ITEM_TYPE.EQUIP_WEAR_JERSEY, ITEM_TYPE.EQUIP_WEAR_PANTS,
        ITEM_TYPE.EQUIP_WEAR_GLOVES, ITEM_TYPE.EQUIP_WEAR_SHOES, ITEM_TYPE.EQUIP_WEAR_PADS,
        ITEM_TYPE.EQUIP_WEAR_SET,
    };
    // 인벤토리 자전거 분류 순서 (가운데 버튼 0 ~ 6)
    private static readonly ITEM_TYPE[] INVENTORY_BIKE_TYPES =
    {
        ITEM_TYPE.EQUIP_BIKE_FRAME, ITEM_TYPE.EQUIP_BIKE_SUSPENSION, ITEM_TYPE.EQUIP_BIKE_GEAR,
        ITEM_TYPE.EQUIP_BIKE_SADDLE, ITEM_TYPE.EQUIP_BIKE_REARTIRE, ITEM_TYPE.EQUIP_BIKE_FRONTTIRE,
        ITEM_TYPE.EQUIP_BIKE_SET,
    };

    // 레이스에 가져갈 소비 아이템 (CONSUM_KEY, 0 이면 없음)
    public int useActiveItem = 0;
    public int usePassiveItem = 0;

    #region Equip

    // 입고 있는 의상 세트(코스튬)의 uID, 없으면 0
    public int equipedCostumUID
    {
        get { return Get_EquipedUID(ITEM_TYPE.EQUIP_WEAR_SET); }
    }

    // 타고 있는 자전거 세트의 uID, 없으면 0
    public int equipedBikeSetItemUID
    {
        get { return Get_EquipedUID(ITEM_TYPE.EQUIP_BIKE_SET); }
    }

    private int Get_EquipedUID(ITEM_TYPE slot)
    {
        int uID;
        return dicEquipItem.TryGetValue(slot, out uID) ? uID : 0;
    }

    public bool Check_ItemIsEquip(int uID)
    {
        return dicEquipItem.ContainsValue(uID);
    }

    /// <summary>
    /// Wears the owned copy in its slot, in place of the one there, and saves unless isSave is
    /// false. A set empties every part slot of its kind; a part takes off the set of its kind, and
    /// the other parts of that kind go back to the body's basic parts. The copy already worn
    /// changes nothing.
    /// </summary>
    public void Progress_EquipItem(int uID, bool isSave = true)
    {
        ItemData item = Get_OwnedItem(uID);
        if (item == null || (!item.Check_TypeIsWear() && !item.Check_TypeIsBike()))
        {
            return;
        }

        if (Get_EquipedUID(item.itemType) == uID)
        {
            return;
        }

        if (item.Check_TypeIsWearSet())
        {
            for (int i = 0; i < BASIC_WEAR_SLOTS.Length; i++) dicEquipItem.Remove(BASIC_WEAR_SLOTS[i]);
        }
        else if (item.Check_TypeIsBikeSet())
        {
            for (int i = 0; i < BASIC_BIKE_SLOTS.Length; i++) dicEquipItem.Remove(BASIC_BIKE_SLOTS[i]);
        }
        else if (item.Check_TypeIsWear())
        {
            if (dicEquipItem.Remove(ITEM_TYPE.EQUIP_WEAR_SET)) Progress_EquipBasicParts(BASIC_WEAR_SLOTS, true);
        }
        else
        {
            if (dicEquipItem.Remove(ITEM_TYPE.EQUIP_BIKE_SET)) Progress_EquipBasicParts(BASIC_BIKE_SLOTS, false);
        }

        dicEquipItem[item.itemType] = uID;

        if (isSave) ItemDB.Progress_Save();
    }

    /// <summary>
    /// The wear stat sum (the bike's, for a bike item) that equipping the owned copy gives, for the
    /// inventory's preview; what is worn stays as it is.
    /// </summary>
    public int Get_EquipStat(CHAR_STAT stat, ItemData item)
    {
        Dictionary<ITEM_TYPE, int> equiped = dicEquipItem;
        dicEquipItem = new Dictionary<ITEM_TYPE, int>(equiped);
        Progress_EquipItem(item.uID, false);
        int total = item.Check_TypeIsWear() ? Get_WearStat(stat) : Get_BikeStat(stat);
        dicEquipItem = equiped;
        return total;
    }

    // 세트를 벗으면 빈 파츠 자리에 기본 파츠를 다시 입힘 (새 캐릭터처럼 모든 자리를 입고 있게)
    private void Progress_EquipBasicParts(ITEM_TYPE[] slots, bool isWear)
    {
        for (int i = 0; i < slots.Length; i++)
        {
            int basicUID = isWear ? slots[i].Get_BasicWearUID(bodyID) : slots[i].Get_BasicBikeUID(bodyID);
            if (!dicEquipItem.ContainsKey(slots[i]) && ownedItemsContainer.ContainsKey(basicUID))
            {
                dicEquipItem[slots[i]] = basicUID;
            }
        }
    }

    #endregion

    #region Inventory list

    /// <summary>
    /// The owned wear copies in seven groups, helmet, jersey, pants, gloves, shoes, pads and set (the
    /// order of the inventory's middle buttons), each by item id then uID; a group may be empty.
    /// </summary>
    public List<List<ItemData>> Get_WearItemData()
    {
        return Get_InventoryItemData(INVENTORY_WEAR_TYPES);
    }

    /// <summary>
    /// The owned bike copies in seven groups, frame, suspension, gear, saddle, rear tire, front tire
    /// and set, as Get_WearItemData.
    /// </summary>
    public List<List<ItemData>> Get_BikeItemData()
    {
        return Get_InventoryItemData(INVENTORY_BIKE_TYPES);
    }

    private List<List<ItemData>> Get_InventoryItemData(ITEM_TYPE[] types)
    {
        List<List<ItemData>> groups = new List<List<ItemData>>();
        for (int i = 0; i < types.Length; i++)
        {
            List<ItemData> items = new List<ItemData>();
            foreach (ItemData item in ownedItemsContainer.Values)
            {
                if (item.itemType == types[i]) items.Add(item);
            }
            items.Sort((a, b) => a.itemID != b.itemID ? a.itemID.CompareTo(b.itemID) : a.uID.CompareTo(b.uID));
            groups.Add(items);
        }
        return groups;
    }

    #endregion

    // 개수로 가진 아이템 수 (강화재료, 소비 아이템)
    public int Get_MaterialCount(int itemID)
    {
        return Get_StackCount(itemID);
    }
}
