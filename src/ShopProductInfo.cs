/*
 * Fills one shop product slot from table data and passes selection, cover and sold-out state on to
 * its ItemProduct. SetProductInfo looks up the shop entry, then the item it sells, and returns
 * silently if either lookup gives null; the getters read ids back from ItemProduct.
 */
using UnityEngine;

public class ShopProductInfo : MonoBehaviour
{
    [SerializeField] private ItemProduct itemProduct;
    [SerializeField] private UILabel productName;
    [SerializeField] private AbilityInfo abilityInfo1st;
    [SerializeField] private AbilityInfo abilityInfo2st;
    [SerializeField] private UISprite selectImg;

    


    public void SetProductInfo(int sellItemIdx)
    {
        ShopItemData shopItemData = TableManager.GetInstance().GetShopItemData(sellItemIdx);
        if (shopItemData == null)
            return;

        ItemData itemData = TableManager.GetInstance().Get_DBItem(shopItemData.iItemID);
        if (itemData == null)
            return;

        // ItemProduct gets the shop sell index, not the item id.
        this.itemProduct.Set_Product(sellItemIdx); // 판매 id
        TextData itemName = TableManager.GetInstance().GetTextData(itemData.itemNameTextID); // 이름
        productName.text = itemName.strEnText;

        // Only two ability slots exist, so with three attributes just the first two are shown;
        // zero or over three attributes leave both slots as they were.
        if (itemData.attributeList.Count == 1)
        {
            abilityInfo1st.SetAttributeInfo(itemData.attributeList[0].statKey, itemData.attributeList[0].statValue);
        }
        else if (itemData.attributeList.Count == 2)
        {
            abilityInfo1st.SetAttributeInfo(itemData.attributeList[0].statKey, itemData.attributeList[0].statValue);
            abilityInfo2st.SetAttributeInfo(itemData.attributeList[1].statKey, itemData.attributeList[1].statValue);
        }
        else if (itemData.attributeList.Count == 3)
        {
            abilityInfo1st.SetAttributeInfo(itemData.attributeList[0].statKey, itemData.attributeList[0].statValue);
            abilityInfo2st.SetAttributeInfo(itemData.attributeList[1].statKey, itemData.attributeList[1].statValue);
        }
    }

    public void SelectProduct()
    {
        // The highlight shows by activating selectImg's GameObject.
        this.selectImg.gameObject.SetActive(true);
    }

    public void NonSelectProduct()
    {
        this.selectImg.gameObject.SetActive(false);
    }

    public void SetShoppingCover(bool bActive)
    {
        itemProduct.SetShoppingCover(bActive);
    }

    /// <summary>
    /// Returns the id ItemProduct reports for the sold item data, while GetShopSellIdx returns its
    /// shop sell index.
    /// </summary>
    public int GetProductItemIdx()
    {
        return this.itemProduct.Get_SellItemDataID();
    }

    public int GetShopSellIdx()
    {
        return this.itemProduct.GetSellItemIdx();
    }

    public void SetSoldOut()
    {
        itemProduct.SetSoldOut(true);
    }

}
