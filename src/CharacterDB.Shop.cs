using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shop's side of a character: its gold and gems, the shop rows it has bought (shown sold
/// out), its owned copies and the item worn in each slot, and the basic parts every character
/// starts in.
/// </summary>
public partial class CharacterDB
{
    // 기본 파츠 슬롯 (BASIC_ITEMS)
    private static readonly ITEM_TYPE[] BASIC_WEAR_SLOTS =
    {
        ITEM_TYPE.EQUIP_WEAR_HELMET, ITEM_TYPE.EQUIP_WEAR_JERSEY, ITEM_TYPE.EQUIP_WEAR_PANTS,
        ITEM_TYPE.EQUIP_WEAR_SHOES, ITEM_TYPE.EQUIP_WEAR_GLOVES, ITEM_TYPE.EQUIP_WEAR_PADS,
    };
    private static readonly ITEM_TYPE[] BASIC_BIKE_SLOTS =
    {
        ITEM_TYPE.EQUIP_BIKE_FRAME, ITEM_TYPE.EQUIP_BIKE_SUSPENSION, ITEM_TYPE.EQUIP_BIKE_GEAR,
        ITEM_TYPE.EQUIP_BIKE_FRONTTIRE, ITEM_TYPE.EQUIP_BIKE_REARTIRE, ITEM_TYPE.EQUIP_BIKE_SADDLE,
    };

    // 구매한 상점 상품 (판매 인덱스, 아이템 ID)
    [SerializeField] private List<SaveIntPair> shopPurchaseList = new List<SaveIntPair>();
    private Dictionary<int, int> shopPurchaseIds = null;

    #region Money

    public int Get_FinalGold()
    {
        return Get_Money((int)TYPE_KEY.RESOURCE_GOLD);
    }

    public int Get_FinalCash()
    {
        return Get_Money((int)TYPE_KEY.RESOURCE_CASH);
    }

    /// <summary>
    /// Whether the character holds the price in the shop row's money (PRICE_TYPE GOLD and CASH are
    /// the gold and gem item ids); a price of 0 or less is always enough.
    /// </summary>
    public bool Check_EnoughPriceType(PRICE_TYPE priceType, int price)
    {
        if (price <= 0) return true;
        return Get_Money((int)priceType) >= price;
    }

    #endregion

    #region Shop purchase

    /// <summary>
    /// The shop rows this character has bought, by sell index (the value is the item id).
    /// </summary>
    public Dictionary<int, int> dicShopPurchaseId
    {
        get
        {
            if (shopPurchaseIds == null)
            {
                shopPurchaseIds = new Dictionary<int, int>();
                for (int i = 0; i < shopPurchaseList.Count; i++)
                {
                    shopPurchaseIds[shopPurchaseList[i].key] = shopPurchaseList[i].value;
                }
            }
            return shopPurchaseIds;
        }
    }

    /// <summary>
    /// Records a bought shop row (its product shows sold out from now on) and saves, so the
    /// purchase (money spent, items given, row recorded) is kept at once.
    /// </summary>
    public void Set_AddPurchasedList(ShopItemData shopItemData)
    {
        if (shopItemData == null) return;

        if (!dicShopPurchaseId.ContainsKey(shopItemData.iSellItemIdx))
        {
            shopPurchaseList.Add(new SaveIntPair { key = shopItemData.iSellItemIdx, value = shopItemData.iItemID });
        }
        dicShopPurchaseId[shopItemData.iSellItemIdx] = shopItemData.iItemID;

        ItemDB.Progress_Save();
    }

    #endregion

    #region Owned item / Equip

    // 보유 아이템 (없으면 null)
    public ItemData Get_OwnedItem(int uID)
    {
        ItemData item;
        return ownedItemsContainer.TryGetValue(uID, out item) ? item : null;
    }

    /// <summary>
    /// The item id worn in the slot, 0 when nothing is.
    /// </summary>
    public int Get_EquipedItemID(ITEM_TYPE slot)
    {
        int uID;
        ItemData item;
        if (dicEquipItem.TryGetValue(slot, out uID) && ownedItemsContainer.TryGetValue(uID, out item))
        {
            return item.itemID;
        }
        return 0;
    }

    /// <summary>
    /// A new character gets its twelve basic parts (BASIC_ITEMS), each
    /// owned under its fixed uID (ExtensionMethod.Get_BasicWearUID / Get_BasicBikeUID) and worn
    /// in its slot.
    /// </summary>
    private void Progress_ObtainBasicItems()
    {
        for (int i = 0; i < BASIC_WEAR_SLOTS.Length; i++)
        {
            Progress_ObtainBasicItem(BASIC_WEAR_SLOTS[i], BASIC_WEAR_SLOTS[i].Get_BasicWearUID(bodyID));
        }
        for (int i = 0; i < BASIC_BIKE_SLOTS.Length; i++)
        {
            Progress_ObtainBasicItem(BASIC_BIKE_SLOTS[i], BASIC_BIKE_SLOTS[i].Get_BasicBikeUID(bodyID));
        }
    }

    private void Progress_ObtainBasicItem(ITEM_TYPE slot, int basicUID)
    {
        if (!ownedItemsContainer.ContainsKey(basicUID))
        {
            ItemData tableItem = TableManager.GetInstance().Get_DBItem(-basicUID);
            if (tableItem == null)
            {
                Debug.LogError("CharacterDB basic item not in the item table : " + (-basicUID));
                return;
            }

            ItemData basicItem = Copy_TableItem(tableItem);
            basicItem.uID = basicUID;
            basicItem.curEnchantVal = 1;
            basicItem.enchantCount = 0;
            basicItem.isNew = false;
            ownedItemsContainer.Add(basicUID, basicItem);
        }

        dicEquipItem[slot] = basicUID;
    }

    #endregion
}
