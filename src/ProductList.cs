/*
 * Holds the shop's current tab and sub-tab, along with a dictionary of products keyed by int id.
 * Each sub-tab setter also sets the main tab and resets the other tab's sub-type to NONE. After
 * either setter, only the chosen tab's sub-type carries a value.
 */
using UnityEngine;
using System.Collections.Generic;


//shop 상품 list

 
public class ProductList : MonoBehaviour
{
    private SHOP_TAB_TYPE curShopTapType;
    private SHOP_BIKE_SUBTAB_TPYE curBikeSubTabType; // 바이크 탭의 서브 타입.
    private SHOP_WEAR_SUBTAB_TYPE curWearSubTabType; // 웨어 탭의 서브 타입.

    public Dictionary<int, ItemProduct> dicProductItem = new Dictionary<int, ItemProduct>();

    public void SetBikeSubType(SHOP_BIKE_SUBTAB_TPYE bikeSubType)
    {
        curShopTapType = SHOP_TAB_TYPE.BIKE;
        curBikeSubTabType = bikeSubType;
        curWearSubTabType = SHOP_WEAR_SUBTAB_TYPE.NONE;
    }

    public void SetWearSubType(SHOP_WEAR_SUBTAB_TYPE wearSubType)
    {
        curShopTapType = SHOP_TAB_TYPE.WEAR;
        curWearSubTabType = wearSubType;
        curBikeSubTabType = SHOP_BIKE_SUBTAB_TPYE.NONE;
    }

    public SHOP_TAB_TYPE GetShopType()
    {
        return curShopTapType;
    }

    public SHOP_BIKE_SUBTAB_TPYE GetBikeSubType()
    {
        return curBikeSubTabType;
    }

    public SHOP_WEAR_SUBTAB_TYPE GetWearSubType()
    {
        return curWearSubTabType;
    }

    public int Get_ProductLength()
    {
        return dicProductItem.Count;
    }

    public ItemProduct Get_ItemProduct(int id)
    {
        // Missing ids return null instead of throwing, so callers must check the result.
        if (dicProductItem.ContainsKey(id))
        {
            return dicProductItem[id];
        }

        return null;
    }
}
