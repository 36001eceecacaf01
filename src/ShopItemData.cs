/// <summary>
/// One product of the shop (Data/ShopItemListData): the item sold, how many and at what enchant, its
/// price in gold or gems, and where it sits in each character's shop list.
/// </summary>
public class ShopItemData
{
    public int iSellItemIdx;
    public int iItemID;
    public int iItemCount;
    public int iItemReinforce;

    public PRICE_TYPE priceType;
    public int iItemPrice;

    // 캐릭터별 상점 위치
    public int iStItemLocation;
    public int iDeItemLocation;
    public int iMaItemLocation;
}
