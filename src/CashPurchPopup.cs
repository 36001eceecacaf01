/*
 * Keeps the fixed catalogues of gold bundles bought with gems and random boxes bought with gems or
 * an ad, and runs the confirmation popup for one entry. Init_GoldPurchInfo or Init_BoxPurchInfo
 * stores the chosen index in buyIndex, fills the view and rewires the single purchase button
 * through PopupButtonSetting. The button's handler then reads the entry again through buyIndex,
 * spends and grants through ItemDB, has the owning CashShopPopup refresh and mark a purchase, and
 * hides the popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class GoldProduct
{
    public string spriteName;
    public int gemCost = 0;
    public int goldObtain = 0;

    public GoldProduct(string spName, int geCost, int gObtain)
    {
        this.spriteName = spName;
        this.gemCost = geCost;
        this.goldObtain = gObtain;
    }
}

/// <summary>
/// Data for one random box; boxID holds a TYPE_KEY value cast to int, and a costType of COST_AD
/// marks a box paid for by watching an ad, with a cost of 0.
/// </summary>
[System.Serializable]
public class BoxProduct
{
    public string boxSprite;
    public string costSprite;
    public int boxID;
    public int cost;
    public TYPE_KEY costType;

    public BoxProduct(string boxSp, string costSp, int tBoxID, int tCost, TYPE_KEY tCostType)
    {
        this.boxSprite = boxSp;
        this.costSprite = costSp;
        this.boxID = tBoxID;
        this.cost = tCost;
        costType = tCostType;
    }
}

/// <summary>
/// CashShopPopup reads goldProudcts and boxProducts by the same positions, so entry order is shared
/// between the two classes; slot 0 of boxProducts is the ad box.
/// </summary>
public class CashPurchPopup : MonoBehaviour
{
    /// <summary>
    /// 골드 상품의 리스트
    /// </summary>
    public static GoldProduct[] goldProudcts = new GoldProduct[5]
    {
        new GoldProduct("image_gold_1", 10, 5000),
        new GoldProduct("image_gold_2", 50, 30000),
        new GoldProduct("image_gold_3", 100, 70000),
        new GoldProduct("image_gold_4", 200, 160000),
        new GoldProduct("image_gold_5", 500, 450000)
    };

    /// <summary>
    /// 상자상품의 리스트
    /// </summary>
    public static BoxProduct[] boxProducts = new BoxProduct[5]
    {
        new BoxProduct("Image_Box_1", "Icon_Show_AD", (int)TYPE_KEY.ITEM_RANDOMBOX_BRONZE, 0, TYPE_KEY.COST_AD),
        new BoxProduct("Image_Box_2", "Icon_Gem", (int)TYPE_KEY.ITEM_RANDOMBOX_SILVER, 25, TYPE_KEY.RESOURCE_CASH),
        new BoxProduct("Image_Box_3", "Icon_Gem", (int)TYPE_KEY.ITEM_RANDOMBOX_GOLD, 50, TYPE_KEY.RESOURCE_CASH),
        new BoxProduct("Image_Box_4", "Icon_Gem", (int)TYPE_KEY.ITEM_RANDOMBOX_CRYSTAL, 100, TYPE_KEY.RESOURCE_CASH),
        new BoxProduct("Image_Box_5", "Icon_Gem", (int)TYPE_KEY.ITEM_RANDOMBOX_DIAMOND, 200, TYPE_KEY.RESOURCE_CASH)
    };

    /// <summary>
    /// 구매창을 열고 현재 구매창에 지정된 아이템의 인덱스
    /// </summary>
    private int buyIndex;

    #region 출력 객체들
    [Header("캐쉬샵 팝업")]
    [SerializeField]
    private CashShopPopup cashShop;

    /// <summary>
    /// 구매할 아이템의 이미지
    /// </summary>
    [SerializeField]
    private UISprite purchItem;

    [Header("비용 스프라이트")]
    [SerializeField]
    private UISprite costSprite;
    /// <summary>
    /// 구매 비용
    /// </summary>
    [SerializeField]
    private UILabel purchCost;
    /// <summary>
    /// 획득 양
    /// </summary>
    [SerializeField]
    private UILabel obtainValue;
    /// <summary>
    /// 구매할 상자
    /// </summary>
    [SerializeField]
    private UISprite boxItem;
    [SerializeField]
    private UIButton popupButton;
    [SerializeField]
    private GameObject[] buttonInfo;
    /// <summary>
    /// 닫기 버튼 오브젝트
    /// </summary>
    [SerializeField]
    private GameObject closeObj;
    #endregion

    #region 팝업 구현
    /// <summary>
    /// 골드 상품의 구매 준비
    /// </summary>
    /// <param name="productIndex"></param>
    public void Init_GoldPurchInfo(int productIndex)
    {
        // buyIndex must be stored before the button can fire, since Button_GoldPurch looks the
        // product up again by index; an index outside 0 to 4 throws on the array access.
        buyIndex = productIndex;
        Init_GoldPurchInfo(goldProudcts[productIndex]);
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// 상자 상품의 구매 준비
    /// </summary>
    /// <param name="productIndex"></param>
    public void Init_BoxPurchInfo(int productIndex)
    {
        buyIndex = productIndex;
        Init_BoxPurchInfo(boxProducts[productIndex]);
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// 골드 상품의 구매 준비
    /// </summary>
    /// <param name="product"></param>
    public void Init_GoldPurchInfo(GoldProduct product)
    {
        purchItem.gameObject.SetActive(true);
        boxItem.gameObject.SetActive(false);
        purchItem.spriteName = product.spriteName;
        // Resizes the widget to the native size of the sprite just assigned.
        purchItem.MakePixelPerfect();
        costSprite.spriteName = "Icon_Gem";
        // For example slot 1 shows "50 GEM" and "30000 GOLD".
        purchCost.text = string.Format("{0} GEM", product.gemCost);
        obtainValue.text = string.Format("{0} GOLD", product.goldObtain);
        PopupButtonSetting(0);
    }

    /// <summary>
    /// 상자 상품의 구매 준비
    /// </summary>
    /// <param name="product"></param>
    public void Init_BoxPurchInfo(BoxProduct product)
    {
        purchItem.gameObject.SetActive(false);
        boxItem.gameObject.SetActive(true);
        boxItem.spriteName = product.boxSprite;
        purchItem.width = 234;
        purchItem.height = 151;

        // Ad boxes switch to button face 2 and leave the cost icon and label as they were; priced
        // boxes use face 0, their own cost icon and a bare number such as "25".
        if(product.costType == TYPE_KEY.COST_AD)
        {
            Refresh_Button(2);
        }
        else
        {
            Refresh_Button(0);
            costSprite.spriteName = product.costSprite;
            purchCost.text = string.Format("{0}", product.cost);
        }
        // Mode 2 only rewires the button; it does not call Refresh_Button, so the face chosen
        // above stays.
        PopupButtonSetting(2);
    }

    /// <summary>
    /// 골드 상품의 구매 진행
    /// </summary>
    public void Button_GoldPurch()
    {
        // Process_SpendMoneyType checks and deducts in one call; on false nothing is granted and
        // the popup stays open. Slot 2, for example, spends 100 gems for 70000 gold.
        if (ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_CASH, goldProudcts[buyIndex].gemCost))
        {
            ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_GOLD, goldProudcts[buyIndex].goldObtain, false);
            cashShop.Refresh_GoldPanel();
            cashShop.Set_Purch();
            Button_PurchClose();
        }
    }

    /// <summary>
    /// 상자 상품의 구매 진행
    /// </summary>
    public void Button_BoxPurch()
    {
        //광고박스는 구입비용 파싱 없음.
        if(boxProducts[buyIndex].costType == TYPE_KEY.COST_AD)
        {
            ItemDB.Process_ObtainRandomBox(boxProducts[buyIndex].boxID);
            cashShop.Refresh_BoxPanel();
            cashShop.Set_Purch();
            Button_PurchClose();

            // Ends here so the ad box, whose cost type is COST_AD, never reaches the spending
            // branch below.
            return;
        }

        if (ItemDB.Process_SpendMoneyType(boxProducts[buyIndex].costType, boxProducts[buyIndex].cost))
        {
            // Paid boxes are delivered by mail with the box ID and key 60002311, not opened at
            // once.
            ItemDB.Get_CharacterDB().Progress_ObtainMail(boxProducts[buyIndex].boxID, 60002311);
            cashShop.Refresh_BoxPanel();
            cashShop.Set_Purch();
            Button_PurchClose();
        }
    }

    /// <summary>
    /// Each mode replaces the onClick list before adding its handler, so handlers from earlier
    /// openings never stack; indices other than 0, 1 and 2 change nothing.
    /// </summary>
    private void PopupButtonSetting(int index)
    {
        switch(index)
        {
            //골드 재화 구매
            case 0:
                closeObj.SetActive(true);
                popupButton.onClick = new List<EventDelegate>();
                popupButton.onClick.Add(new EventDelegate(this.Button_GoldPurch));
                Refresh_Button(0);
                break;

            //구매 결과 반환
            case 1:
                closeObj.SetActive(false);
                popupButton.onClick = new List<EventDelegate>();
                popupButton.onClick.Add(new EventDelegate(this.Button_Ok));
                Refresh_Button(1);
                break;

            //상자 상품 구매
            case 2:
                closeObj.SetActive(true);
                popupButton.onClick = new List<EventDelegate>();
                popupButton.onClick.Add(new EventDelegate(this.Button_BoxPurch));
                break;
        }
    }

    private void Refresh_Button(int index)
    {
        // Exactly one face is active for an index in range; a larger index hides all of them.
        for(int i = 0; i < buttonInfo.Length; i++)
        {
            buttonInfo[i].SetActive(i == index);
        }
    }

    public void Button_Ok()
    {
        Button_PurchClose();
    }
    #endregion

    /// <summary>
    /// 구매창 닫기 버튼
    /// </summary>
    public void Button_PurchClose()
    {
        this.gameObject.SetActive(false);
    }
}
