/// <summary>
/// Type checks called on an item (ItemData) or on its type (ITEM_TYPE). Partial, because the
/// game's other extension methods on ITEM_TYPE (the basic part ids, the shop subtabs) belong to the
/// same class.
/// </summary>
public static partial class ExtensionMethod
{
    // 아이템 타입 확인
    public static bool Check_ItemType(this ItemData item, ITEM_TYPE type)
    {
        return item.itemType == type;
    }

    /// <summary>
    /// Wear covers the six parts and the costume set, 20700101 to 20700107.
    /// </summary>
    public static bool Check_TypeIsWear(this ITEM_TYPE type)
    {
        return type >= ITEM_TYPE.EQUIP_WEAR_SET && type <= ITEM_TYPE.EQUIP_WEAR_PADS;
    }

    public static bool Check_TypeIsWear(this ItemData item)
    {
        return item.itemType.Check_TypeIsWear();
    }

    /// <summary>
    /// Bike covers the six parts and the bike set, 20700201 to 20700207.
    /// </summary>
    public static bool Check_TypeIsBike(this ITEM_TYPE type)
    {
        return type >= ITEM_TYPE.EQUIP_BIKE_SET && type <= ITEM_TYPE.EQUIP_BIKE_SADDLE;
    }

    public static bool Check_TypeIsBike(this ItemData item)
    {
        return item.itemType.Check_TypeIsBike();
    }

    // 의상 세트(코스튬)
    public static bool Check_TypeIsWearSet(this ITEM_TYPE type)
    {
        return type == ITEM_TYPE.EQUIP_WEAR_SET;
    }

    public static bool Check_TypeIsWearSet(this ItemData item)
    {
        return item.itemType.Check_TypeIsWearSet();
    }

    // 자전거 세트
    public static bool Check_TypeIsBikeSet(this ITEM_TYPE type)
    {
        return type == ITEM_TYPE.EQUIP_BIKE_SET;
    }

    public static bool Check_TypeIsBikeSet(this ItemData item)
    {
        return item.itemType.Check_TypeIsBikeSet();
    }

    /// <summary>
    /// Boxes have no item type of their own (their keys map to RESOURCE_GOLD), so a box is told by
    /// its id: bronze 10800001 to diamond 10800005.
    /// </summary>
    public static bool Check_TypeIsRandomBox(this ItemData item)
    {
        return item.itemID >= (int)TYPE_KEY.ITEM_RANDOMBOX_BRONZE && item.itemID <= (int)TYPE_KEY.ITEM_RANDOMBOX_DIAMOND;
    }

    // 새로 얻은 아이템인지 (인벤토리에서 한번 누르면 해제)
    public static bool Check_IsNewItem(this ItemData item)
    {
        return item.isNew;
    }
}
