using System.Collections.Generic;

/// <summary>
/// One row of the item enchant table (Data/ItemEnchant): the item, its reinforce price and up to
/// three enchant materials, keyed 1, 2 and 3 in column order.
/// </summary>
public class ItemEnchantData
{
    public int iItemId;
    public int iReinforcePrice;
    public int iItemAttributeCount;     // 강화 재료 종류 수 (1 ~ 3)

    // 강화 재료 (1, 2, 3) → 재료 아이템 ID, 개수
    public Dictionary<int, EnchantAttributeInfo> dicEnchantMaterialInfo = new Dictionary<int, EnchantAttributeInfo>();
}
