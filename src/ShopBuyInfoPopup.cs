using UnityEngine;


//상품 구매 팝업창의 상품 구매 화폐 타입 표시 UI.

public class ShopBuyInfoPopup : MonoBehaviour
{
    [SerializeField]
    private UISprite priceTypeImg;
    [SerializeField]
    private UILabel priceLabel;

    public void SetBuyPopupType(int sellItemIdx)
    {
        // A null row leaves the earlier currency sprite and price on screen.
        ShopItemData shopItemData = TableManager.GetInstance().GetShopItemData(sellItemIdx);
        if (shopItemData == null)
        {
            return;
        }

        //구매 화폐 타입.
        priceTypeImg.spriteName = Defines.StrSpriteName.Get_SpriteNamToType(shopItemData.priceType);
        //구매 화폐량.
        priceLabel.text = shopItemData.iItemPrice.ToString();
    }
}
