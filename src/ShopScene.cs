/*
 * Runs a controller-driven shop screen where the player browses clothing and bike parts, gathers
 * them in a cart and buys them with gold or gems. Start loads the item database, labels the
 * category tabs and the seven product-type rows, fills one scroll grid per product type from the
 * shop table, and spawns a preview model for the active character. Progress_EventStart sends each
 * key to a PS4 handler, and those handlers move a three-level focus: category, then product-type
 * row, then product. Square rebuilds the wear and bike carts from each row's selection. O checks
 * the total against the balances, asks to confirm, then spends the money and grants the items. The
 * focus level, the current category and row indices, and the two cart dictionaries are shared by
 * all handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShopScene : BaseScene
{
    /// <summary>
    /// Shows the cash balance from Get_FinalCash; set in Start and refreshed by UpdateMoney after
    /// each spend.
    /// </summary>
    [SerializeField] private UILabel gemLable;          // 재화 : Gem
    /// <summary>
    /// Shows the gold balance from Get_FinalGold; refreshed together with gemLable.
    /// </summary>
    [SerializeField] private UILabel goldLable;

    /// <summary>
    /// The wear tab is index 0 of listCategory and the bike tab index 1, matching the values of
    /// iCurCategoryIdx that UpdateCategory and UpdateFocus test.
    /// </summary>
    [SerializeField] private ProductCategory wearTab;   // 구분 : 의류
    [SerializeField] private ProductCategory bikeTab;   // 구분 : 자전거

    /// <summary>
    /// The same seven rows serve both categories; UpdateAllProductType relabels them, and their
    /// order in listProduct (first to seventh) is the row index used by navigation and cart
    /// building.
    /// </summary>
    [SerializeField] private ProductTypeInfo productInfo1st;
    [SerializeField] private ProductTypeInfo productInfo2st; 
    [SerializeField] private ProductTypeInfo productInfo3st;
    [SerializeField] private ProductTypeInfo productInfo4st;
    [SerializeField] private ProductTypeInfo productInfo5st;
    [SerializeField] private ProductTypeInfo productInfo6st;
    [SerializeField] private ProductTypeInfo productInfo7st;

    /// <summary>
    /// Each scroll view is keyed by its SHOP_PRODUCT_TYPE in dicProductTypaScroll, filled by
    /// InsertProduct through its child UIGrid, and hidden after layout in RegisterProduct.
    /// </summary>
    [SerializeField] private UIScrollView productHelmatScroll;      // 헬멧
    [SerializeField] private UIScrollView productJerseyScroll;      // 저지
    [SerializeField] private UIScrollView productPantScroll;        // 팬츠
    [SerializeField] private UIScrollView productGloveScroll;       // 장갑
    [SerializeField] private UIScrollView productSafePadScroll;     // 보호대
    [SerializeField] private UIScrollView productShoseScroll;       // 신발
    [SerializeField] private UIScrollView productCostumeScroll;     // 코스튬

    [SerializeField] private UIScrollView productFrameScroll;       // 프레임
    [SerializeField] private UIScrollView productForkScroll;        // 포크
    [SerializeField] private UIScrollView productCrankScroll;       // 크랭크
    [SerializeField] private UIScrollView productRearTireScroll;    // 뒷바퀴
    [SerializeField] private UIScrollView productFrontTireScrolll;  // 앞바퀴
    [SerializeField] private UIScrollView productSeatScroll;        // 안장
    [SerializeField] private UIScrollView productBikeSetItemScroll; // 번들자전거

    /// <summary>
    /// Cart totals per currency, written by PS4Square after each cart rebuild and reset to "0"
    /// after a purchase.
    /// </summary>
    [SerializeField] private UILabel cartItemPayGemLabel;      // 장바구니 : 결제
    [SerializeField] private UILabel cartItemPayGoldLabel;     // 장바구니 : 결제

    /// <summary>
    /// While any of these three popups is active, IsActivePopup blocks navigation, shoulder,
    /// triangle and square input; only O and X still act.
    /// </summary>
    [SerializeField] private ConfirmPopup confirmPopup;
    [SerializeField] private ErrorPopup errorPopup;
    [SerializeField] private BuyPopup buyPopup;


    /// <summary>
    /// Focus level; right moves Category to ProductType to Product, and left moves back one level.
    /// </summary>
    public FocusPos eFocusPos;

    /// <summary>
    /// Filled in Start with the two tabs; its Count is the upper clamp for iCurCategoryIdx in
    /// PS4UDRL.
    /// </summary>
    public List<ProductCategory> listCategory = new List<ProductCategory>();
    public List<ProductTypeInfo> listProduct = new List<ProductTypeInfo>();

    /// <summary>
    /// 0 selects wear and 1 selects bike; the value is also cast to CATEGORY_TYPE when passed to
    /// the row tabs.
    /// </summary>
    public int iCurCategoryIdx = -1;   // 현재 구분(상의/하의)

    /// <summary>
    /// Index into listProduct; it is -1 until focus first moves right from the category level,
    /// which sets it to 0.
    /// </summary>
    public int iCurProductIntoTypeIdx = -1; //현재 카테고리 아이템(헬멧,쟈켓 등등...)
    /// <summary>
    /// Row that was current before the last up/down move, so UpdateSelectProductType can close that
    /// row's list.
    /// </summary>
    public int iPreProductIntoTypeIdx = -1; //이전 카테고리 아이템(헬멧,쟈켓 등등...)


    /// <summary>
    /// Lets InsertProduct find the grid for a product type; it is populated once in RegisterProduct
    /// before any product is inserted.
    /// </summary>
    Dictionary<SHOP_PRODUCT_TYPE, UIScrollView> dicProductTypaScroll = new Dictionary<SHOP_PRODUCT_TYPE, UIScrollView>();
    /// <summary>
    /// Cart entries keyed by shop sell index; both carts are cleared and rebuilt from the row tabs
    /// on every Square press and cleared again after a purchase.
    /// </summary>
    Dictionary<int, ShopItemData> dicWearItemCart = new Dictionary<int, ShopItemData>();
    Dictionary<int, ShopItemData> dicBikeItemCart = new Dictionary<int, ShopItemData>();


    /// <summary>
    /// Parent transform for the character preview model created in Start.
    /// </summary>
    [SerializeField] private Transform modelPosition;
    /// <summary>
    /// Preview model; PreEquipShopProduct is called on it at startup and after every cart rebuild.
    /// </summary>
    private ShopInvenChar curShopInvenChar;


    #region 초기화
    // Use this for initialization
    void Start()
    {
        // The item database is loaded first because the balance labels and the purchase code read
        // from ItemDB.Get_CharacterDB.
        ItemDB.Set_Load();
        ItemDB.Get_Instance();


        // Clearing before adding keeps the lists at exactly two tabs and seven rows, even if
        // serialized data already left entries in them.
        listCategory.Clear();
        listProduct.Clear();
        listCategory.Add(wearTab);
        listCategory.Add(bikeTab);
        // The wear category starts selected.
        iCurCategoryIdx = 0;

        // The order of these adds fixes the row indices 0 to 6 that PS4Square relies on, with row
        // 6 as the last row.
        listProduct.Add(productInfo1st);
        listProduct.Add(productInfo2st);
        listProduct.Add(productInfo3st);
        listProduct.Add(productInfo4st);
        listProduct.Add(productInfo5st);
        listProduct.Add(productInfo6st);
        listProduct.Add(productInfo7st);
        // No row is selected while focus is on the category level.
        iCurProductIntoTypeIdx = -1;

        // Paints the tab sprites, then the wear-category labels for all seven rows.
        UpdateCategory();
        UpdateAllProductType();

        // 포커스 상태 초기화
        eFocusPos = FocusPos.FocusPos_Category;

        // 재화
      
        gemLable.text = ItemDB.Get_CharacterDB().Get_FinalCash().ToString();
        goldLable.text = ItemDB.Get_CharacterDB().Get_FinalGold().ToString();

        // Builds every product list before the model is spawned; the lists are hidden once laid
        // out.
        RegisterProduct();



        // The prefab is chosen from the first character check that passes, in the order Steve,
        // Syneza, Marie; the same order decides item locations in InsertProduct.
        GameObject loadedCharacter = null;

        //캐릭터 선택에 따라 모델 변경
        if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE) == true)
        {
            loadedCharacter = Resources.Load("Prefabs/RiderShop/ShopInvenSteve") as GameObject;
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA) == true)
        {
            loadedCharacter = Resources.Load("Prefabs/RiderShop/ShopInvenSyneza") as GameObject;
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE) == true)
        {
            loadedCharacter = Resources.Load("Prefabs/RiderShop/ShopInvenMarie") as GameObject;
        }
            
        // Unity's Instantiate creates a fresh copy of the loaded prefab.
        GameObject go = Instantiate(loadedCharacter);
        curShopInvenChar = go.GetComponent<ShopInvenChar>();
        // Setting transform.parent keeps the model's world position rather than resetting its
        // local position.
        curShopInvenChar.gameObject.transform.parent = modelPosition;


        // Dresses the preview model; PS4Square calls this again after the cart changes.
        curShopInvenChar.PreEquipShopProduct();
       
    }

    /// <summary>
    /// Saves ItemDB progress when the scene object is destroyed, for example when LoadNextScene
    /// replaces this scene.
    /// </summary>
    private void OnDestroy()
    {
        ItemDB.Progress_Save();
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    #endregion
    
    #region 메서드

    // UI 갱신
    private void UpdateCategory()
    {
        // The active tab gets the "on" sprite and its selection marker, and the other tab is
        // reset; values other than 0 and 1 leave both tabs unchanged.
        if (iCurCategoryIdx == 0)
        {
            wearTab.categotyImg.spriteName = "Wear on";
            wearTab.selectImg.gameObject.SetActive(true);
            bikeTab.categotyImg.spriteName = "Bike";
            bikeTab.selectImg.gameObject.SetActive(false);
        }
        else if (iCurCategoryIdx == 1)
        {
            wearTab.categotyImg.spriteName = "Wear";
            wearTab.selectImg.gameObject.SetActive(false);
            bikeTab.categotyImg.spriteName = "Bike on";
            bikeTab.selectImg.gameObject.SetActive(true);
        }
    }

        // UI 갱신
    private void UpdateSelectProductType()
    {
        // Only the upper bound is checked here; callers set the index to 0 or clamp it before
        // calling.
        if (iCurProductIntoTypeIdx > listProduct.Count - 1)
        {
            return;
        }

        // Every row is first reset to the unselected look, so exactly one row is highlighted
        // afterwards.
        for (int i = 0; i < listProduct.Count; i++)
        {
            listProduct[i].backImg.spriteName = "list title bar";
            listProduct[i].tabInfo.selectImg.gameObject.SetActive(false);
            listProduct[i].nameLabel.color = Color.white;
        }

        // Highlights the current row with its marker, a grey name and the "on" bar sprite.
        listProduct[iCurProductIntoTypeIdx].tabInfo.selectImg.gameObject.SetActive(true);
        listProduct[iCurProductIntoTypeIdx].nameLabel.color = Color.grey;
        listProduct[iCurProductIntoTypeIdx].backImg.spriteName = "list title bar on";

        // Every row is told the current category so that it opens the wear or the bike variant of
        // its list.
        for (int i = 0; i < listProduct.Count; i++)
        {
            listProduct[i].tabInfo.SetCategory((CATEGORY_TYPE)iCurCategoryIdx);
        }
        
        // Opens the current row's product list for the active category.
        listProduct[iCurProductIntoTypeIdx].tabInfo.UpdateTabType((CATEGORY_TYPE)iCurCategoryIdx);

        // Closes the previous row's list only when the row changed. For example, moving down from
        // row 2 sets pre to 2 and cur to 3, so row 2 is closed; pressing up at row 0 leaves both
        // at 0 and nothing is closed.
        if (iCurProductIntoTypeIdx != iPreProductIntoTypeIdx)
        {
            listProduct[iPreProductIntoTypeIdx].tabInfo.OffTabType();
        }
    }

    /// <summary>
    /// Relabels the seven shared rows by category. Wear rows in order are Helmet, Jersey, Pants,
    /// Shoes, Gloves, Pad and Costume; bike rows are Frame, Fork, Gear, FrontTire, RearTire, Seat
    /// and BikeSet. Every row's bar sprite is also reset to the unselected one.
    /// </summary>
    private void UpdateAllProductType()
    {
        if (iCurCategoryIdx == 0)
        {
            productInfo1st.productTypeImg.spriteName = "Shop_wear_helmat icon";
            productInfo1st.backImg.spriteName = "list title bar";
            productInfo1st.nameLabel.text = "Helmet";

            productInfo2st.productTypeImg.spriteName = "Shop_wear_jersey";
            productInfo2st.backImg.spriteName = "list title bar";
            productInfo2st.nameLabel.text = "Jersey";

            productInfo3st.productTypeImg.spriteName = "Shop_wear_pants";
            productInfo3st.backImg.spriteName = "list title bar";
            productInfo3st.nameLabel.text = "Pants";

            productInfo4st.productTypeImg.spriteName = "Shop_wear_shose";
            productInfo4st.backImg.spriteName = "list title bar";
            productInfo4st.nameLabel.text = "Shoes";

            productInfo5st.productTypeImg.spriteName = "Shop_wear_glove_pants";
            productInfo5st.backImg.spriteName = "list title bar";
            productInfo5st.nameLabel.text = "Gloves";

            productInfo6st.productTypeImg.spriteName = "Shop_wear_pad";
            productInfo6st.backImg.spriteName = "list title bar";
            productInfo6st.nameLabel.text = "Pad";

            productInfo7st.productTypeImg.spriteName = "Shop_wear_costum";
            productInfo7st.backImg.spriteName = "list title bar";
            productInfo7st.nameLabel.text = "Costume";
        }
        else if (iCurCategoryIdx == 1)
        {
            productInfo1st.productTypeImg.spriteName = "Shop_bike_frame icon";
            productInfo1st.backImg.spriteName = "list title bar";
            productInfo1st.nameLabel.text = "Frame";

            productInfo2st.productTypeImg.spriteName = "Shop_bike_fork icon";
            productInfo2st.backImg.spriteName = "list title bar";
            productInfo2st.nameLabel.text = "Fork";

            productInfo3st.productTypeImg.spriteName = "Shop_bike_crank icon";
            productInfo3st.backImg.spriteName = "list title bar";
            productInfo3st.nameLabel.text = "Gear";

            productInfo4st.productTypeImg.spriteName = "Shop_bike_front tire icon";
            productInfo4st.backImg.spriteName = "list title bar";
            productInfo4st.nameLabel.text = "FrontTire";

            productInfo5st.productTypeImg.spriteName = "Shop_bike_rear tire icon";
            productInfo5st.backImg.spriteName = "list title bar";
            productInfo5st.nameLabel.text = "RearTire";

            productInfo6st.productTypeImg.spriteName = "Shop_bike_seat";
            productInfo6st.backImg.spriteName = "list title bar";
            productInfo6st.nameLabel.text = "Seat";

            productInfo7st.productTypeImg.spriteName = "Shop_bike_set";
            productInfo7st.backImg.spriteName = "list title bar";
            productInfo7st.nameLabel.text = "BikeSet";
        }
    }

    /// <summary>
    /// Redraws the selection markers after a focus change; PS4UDRL calls it after each left or
    /// right press.
    /// </summary>
    private void UpdateFocus()
    {
        if (eFocusPos == FocusPos.FocusPos_Category)
        {
            for (int i = 0; i < listProduct.Count; i++)
            {
                listProduct[i].backImg.spriteName = "list title bar";
                listProduct[i].nameLabel.color = Color.white;
            }

            // The range check is needed because the row index is still -1 if focus never left the
            // category level.
            if (iCurProductIntoTypeIdx >= 0 && iCurProductIntoTypeIdx < listProduct.Count)
            {
                // Returning to the category level closes the list that was open for the current
                // row.
                listProduct[iCurProductIntoTypeIdx].tabInfo.OffTabType();
            }
            if (iCurCategoryIdx == 0)
            {
                wearTab.selectImg.gameObject.SetActive(true);
                bikeTab.selectImg.gameObject.SetActive(false);
            }
            else if (iCurCategoryIdx == 1)
            {
                wearTab.selectImg.gameObject.SetActive(false);
                bikeTab.selectImg.gameObject.SetActive(true);
            }

            for (int i = 0; i < listProduct.Count; i++)
            {
                listProduct[i].tabInfo.selectImg.gameObject.SetActive(false);
            }
        }
        else if (eFocusPos == FocusPos.FocusPos_ProductType)
        {
            // At the row level only the current row carries a marker; the category markers are
            // hidden.
            wearTab.selectImg.gameObject.SetActive(false);
            bikeTab.selectImg.gameObject.SetActive(false);

            // Only this row's marker is switched on here; the other rows keep whatever state
            // UpdateSelectProductType left.
            listProduct[iCurProductIntoTypeIdx].tabInfo.selectImg.gameObject.SetActive(true);
        }
        else if (eFocusPos == FocusPos.FocusPos_Product)
        {
            // At the product level all tab and row markers are hidden, and the row's own tabInfo
            // handles the product cursor.
            wearTab.selectImg.gameObject.SetActive(false);
            bikeTab.selectImg.gameObject.SetActive(false);

            for (int i = 0; i < listProduct.Count; i++)
            {
                listProduct[i].tabInfo.selectImg.gameObject.SetActive(false);
            }
        }
    }

    //씬 전환
    public override void ChangeScene()
    {
        // Solo play mode is set, then the fade-out method is invoked by name after the fade-in
        // plus show durations. Invoke looks the method up by its string name on this component, so
        // the KEY_FADE_OUT value must name FadeOut.
        TableManager.GetInstance().Set_PlayMode(PLAY_MODE.PLAY_SOLO_MODE);
        Invoke(KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_FADE_OUT), this.fadeInDuration + this.showDuration);
    }

    //씬 Fade Out
    public void FadeOut()
    {
        // Fades out over fadeOutDuration and then calls the method named by KEY_LOAD_NEXT_SCENE,
        // which must be LoadNextScene for the home scene to load.
        this.FadeOut(this.fadeOutDuration, KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_LOAD_NEXT_SCENE));
    }

    //씬 이동
    public void LoadNextScene()
    {
        // Loading a single scene destroys this one, which triggers the save in OnDestroy.
        SceneManager.LoadScene(KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_HOME_SCENE));
    }

    /// <summary>
    /// Closes every row's product list and then starts the fade chain ChangeScene, FadeOut,
    /// LoadNextScene. Both PS4O (after the leave warning) and PS4X (with an empty cart) call it.
    /// </summary>
    public void GoHomeScene()
    {
        productInfo1st.tabInfo.DisableProductList();
        productInfo2st.tabInfo.DisableProductList();
        productInfo3st.tabInfo.DisableProductList();
        productInfo4st.tabInfo.DisableProductList();
        productInfo5st.tabInfo.DisableProductList();
        productInfo6st.tabInfo.DisableProductList();
        productInfo7st.tabInfo.DisableProductList();

        ChangeScene();
    }

    #endregion

    #region 상품 리스트 입력

    /// <summary>
    /// Dictionary.Add throws on a key that is already present, so this must run only once per scene
    /// instance; Start is the caller shown here.
    /// </summary>
    private void RegisterProduct()
    {
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.HELMAT, productHelmatScroll); 
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.JERSEY, productJerseyScroll); 
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.PANTS, productPantScroll);  
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.GLOVE, productGloveScroll);  
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.SHOSE, productShoseScroll);   
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.SAFE_PAD, productSafePadScroll);  
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.COSTUME, productCostumeScroll);  

        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.FRAME, productFrameScroll); 
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.FORK, productForkScroll); 
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.CRANK, productCrankScroll); 
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.REAR_TIRE, productRearTireScroll); 
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.FRONT_TIRE, productFrontTireScrolll); 
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.SEAT, productSeatScroll); 
        dicProductTypaScroll.Add(SHOP_PRODUCT_TYPE.BIKESETITEM, productBikeSetItemScroll); 

        // Offers every shop table entry to InsertProduct; entries missing data or not sold to the
        // current character are skipped there.
        foreach(KeyValuePair<int, ShopItemData> data in TableManager.GetInstance().dicShopImteData)
        {
            InsertProduct(data.Key);
        }

        // Each grid is repositioned after all inserts so it lays out its new children, then its
        // scroll view is hidden until a row opens it.
        productFrameScroll.GetComponentInChildren<UIGrid>().Reposition();
        productFrameScroll.gameObject.SetActive(false);
        productForkScroll.GetComponentInChildren<UIGrid>().Reposition();
        productForkScroll.gameObject.SetActive(false);
        productCrankScroll.GetComponentInChildren<UIGrid>().Reposition();
        productCrankScroll.gameObject.SetActive(false);
        productRearTireScroll.GetComponentInChildren<UIGrid>().Reposition();
        productRearTireScroll.gameObject.SetActive(false);
        productFrontTireScrolll.GetComponentInChildren<UIGrid>().Reposition();
        productFrontTireScrolll.gameObject.SetActive(false);
        productSeatScroll.GetComponentInChildren<UIGrid>().Reposition();
        productSeatScroll.gameObject.SetActive(false);
        productBikeSetItemScroll.GetComponentInChildren<UIGrid>().Reposition();
        productBikeSetItemScroll.gameObject.SetActive(false);

        productHelmatScroll.GetComponentInChildren<UIGrid>().Reposition();
        productHelmatScroll.gameObject.SetActive(false);
        productJerseyScroll.GetComponentInChildren<UIGrid>().Reposition();
        productJerseyScroll.gameObject.SetActive(false);
        productPantScroll.GetComponentInChildren<UIGrid>().Reposition();
        productPantScroll.gameObject.SetActive(false);
        productGloveScroll.GetComponentInChildren<UIGrid>().Reposition();
        productGloveScroll.gameObject.SetActive(false);
        productSafePadScroll.GetComponentInChildren<UIGrid>().Reposition();
        productSafePadScroll.gameObject.SetActive(false);
        productShoseScroll.GetComponentInChildren<UIGrid>().Reposition();
        productShoseScroll.gameObject.SetActive(false);
        productCostumeScroll.GetComponentInChildren<UIGrid>().Reposition();
        productCostumeScroll.gameObject.SetActive(false);
    }

    /// <summary>
    /// Creates one product entry for a sell index and places it in the grid for its item type. It
    /// resolves shop data, then item data, then name text, and returns without creating anything if
    /// any of the three lookups fails.
    /// </summary>
    public void InsertProduct(int iSellItemIdx)
    {
        ShopItemData shopItemData = TableManager.GetInstance().GetShopItemData(iSellItemIdx);
        if (shopItemData == null)
        {
            return;
        }

        ItemData itemData = TableManager.GetInstance().Get_DBItem(shopItemData.iItemID);
        if (itemData == null)
        {
            return;
        }

        TextData itemNameTextData = TableManager.GetInstance().GetTextData(itemData.itemNameTextID);
        if (itemNameTextData == null)
        {
            return;
        }

        // 캐릭터에 따른 면이 다릅니다. 현재 플레이 상태 캐릭터에 가능한 리스트에만 입력합니다. .
        int iItemLocation = 0;
        if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE) == true)
        {
            iItemLocation = shopItemData.iStItemLocation;
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA) == true)
        {
            iItemLocation = shopItemData.iDeItemLocation;
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE) == true)
        {
            iItemLocation = shopItemData.iMaItemLocation;
        }

        // A location of zero or less means the entry is not offered to the current character. For
        // example, iStItemLocation 0 hides the entry from Steve even if iMaItemLocation is
        // positive.
        if (iItemLocation <= 0)
        {
            return;
        }

        // Each product gets its own instance of the ProductItemInfo prefab loaded from Resources.
        GameObject loadedObject = Resources.Load("Prefabs/Shop/ProductItemInfo") as GameObject;
        GameObject go = Instantiate(loadedObject);

        ShopProductInfo item = go.GetComponent<ShopProductInfo>();
        if(item == null)
        {
            return;
        }
        // The entry stores its sell index, which the row tabs later return through
        // GetCartShopSellIdxWear and GetCartShopSellIdxBike to build the carts.
        item.SetProductInfo(shopItemData.iSellItemIdx);

        // All fourteen scroll views must already be registered, which RegisterProduct does before
        // it inserts any product.
        if(dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.HELMAT) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.JERSEY) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.PANTS) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.GLOVE) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.SAFE_PAD) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.SHOSE) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.COSTUME) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.FRAME) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.FORK) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.CRANK) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.REAR_TIRE) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.FRONT_TIRE) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.SEAT) &&
            dicProductTypaScroll.ContainsKey(SHOP_PRODUCT_TYPE.BIKESETITEM))
        {
            // The first matching item type decides the product type; a suspension maps to the fork
            // list, a gear to the crank list, a saddle to the seat list, and a wear set to the
            // costume list.
            SHOP_PRODUCT_TYPE eType = SHOP_PRODUCT_TYPE.NONE;
            if(itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_HELMET))            
            {
                eType = SHOP_PRODUCT_TYPE.HELMAT;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_JERSEY))           
            {
                eType = SHOP_PRODUCT_TYPE.JERSEY;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_PANTS))           
            {
                eType = SHOP_PRODUCT_TYPE.PANTS;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_SHOES))
            {
                eType = SHOP_PRODUCT_TYPE.SHOSE;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_GLOVES))
            {
                eType = SHOP_PRODUCT_TYPE.GLOVE;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_PADS))
            {
                eType = SHOP_PRODUCT_TYPE.SAFE_PAD;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_SET))
            {
                eType = SHOP_PRODUCT_TYPE.COSTUME;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_FRAME))
            {
                eType = SHOP_PRODUCT_TYPE.FRAME;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SUSPENSION))
            {
                eType = SHOP_PRODUCT_TYPE.FORK;      
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_GEAR))
            {
                eType = SHOP_PRODUCT_TYPE.CRANK;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_FRONTTIRE))
            {
                eType = SHOP_PRODUCT_TYPE.FRONT_TIRE;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_REARTIRE))
            {
                eType = SHOP_PRODUCT_TYPE.REAR_TIRE;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SADDLE))
            {
                eType = SHOP_PRODUCT_TYPE.SEAT;
            }
            else if (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SET))
            {
                eType = SHOP_PRODUCT_TYPE.BIKESETITEM;
            }

            // The entry becomes a child of the grid inside the chosen scroll view, so the later
            // Reposition call in RegisterProduct lays it out.
            item.transform.parent = dicProductTypaScroll[eType].GetComponentInChildren<UIGrid>().transform;
            // Scale is reset to 1 and the local position to zero after reparenting, so the grid,
            // not the spawn transform, decides where the entry appears.
            item.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f); 
            item.transform.position = Vector3.zero;
            item.transform.localPosition = Vector3.zero;
            // The GameObject is named with the item's English text.
            item.name = itemNameTextData.strEnText;
        }
    }

    #endregion

    //========================================//
    //              장바구니 프로세스         //
    //========================================//

    #region 장바구니 프로세스

    bool IsActivePopup()
    {
        // True when any of the confirm, error or buy popups is shown; used to gate input in
        // Progress_EventStart and PS4X.
        if (confirmPopup.gameObject.activeSelf
            || errorPopup.gameObject.activeSelf
            || buyPopup.gameObject.activeSelf)
        {
            return true;
        }
        return false;
    }

    //인게임 입력 처리
    public override void Progress_EventStart(PSKEY_LIST eKey)
    {
        // Direction, R1, L1, triangle and square are ignored while a popup is open. O and X are
        // always passed on because they are the keys that answer the popups.
        if(eKey == PSKEY_LIST.PSKEY_UP ||
            eKey == PSKEY_LIST.PSKEY_DOWN ||
            eKey == PSKEY_LIST.PSKEY_RIGHT ||
            eKey == PSKEY_LIST.PSKEY_LEFT)
        {
            if (IsActivePopup())
            {
                return;
            }
            PS4UDRL(eKey);
        }
        else if (eKey == PSKEY_LIST.PSKEY_R1)
        {
            if (IsActivePopup())
            {
                return;
            }
            PS4R1();
        }
        else if (eKey == PSKEY_LIST.PSKEY_L1)
        {
            if (IsActivePopup())
            {
                return;
            }
            PS4L1();
        }
        else if (eKey == PSKEY_LIST.PSKEY_O)
        {
            PS4O();
        }
        else if (eKey == PSKEY_LIST.PSKEY_X)
        {
            PS4X();
        }
        else if (eKey == PSKEY_LIST.PSKEY_TRIANGLE)
        {
            if (IsActivePopup())
            {
                return;
            }
            PS4Triangle();
        }
        else if (eKey == PSKEY_LIST.PSKEY_SQUARE)
        {
            if (IsActivePopup())
            {
                return;
            }
            PS4Square();
        }
    }

    /// <summary>
    /// Scrolls the current row's list by delta, only at product focus and only for a valid row
    /// index.
    /// </summary>
    public void MoveUpProductCursor(float delta)
    {
        if (eFocusPos != FocusPos.FocusPos_Product)
        {
            return;
        }

        if (iCurProductIntoTypeIdx < 0 || iCurProductIntoTypeIdx > listProduct.Count - 1)
        {
            return;
        }

        listProduct[iCurProductIntoTypeIdx].tabInfo.MoveUpScrollCursor(delta);
    }

    /// <summary>
    /// Mirror of MoveUpProductCursor that scrolls the list in the other direction.
    /// </summary>
    public void MoveDownProductCursor(float delta)
    {
        if (eFocusPos != FocusPos.FocusPos_Product)
        {
            return;
        }

        if (iCurProductIntoTypeIdx < 0 || iCurProductIntoTypeIdx > listProduct.Count - 1)
        {
            return;
        }

        listProduct[iCurProductIntoTypeIdx].tabInfo.MoveDownScrollCursor(delta);
    }

    /// <summary>
    /// Sums the gold-priced entries of both carts, adding each entry's price once. For example, a
    /// 100-gold helmet, a 30-gold seat and a 50-gem frame give 130 here.
    /// </summary>
    public int GetGoldInCartItemPay()
    {
        int iGold = 0;

        foreach(KeyValuePair<int, ShopItemData> item in dicWearItemCart)
        {
            if(item.Value.priceType == PRICE_TYPE.GOLD)
            {
                iGold += item.Value.iItemPrice;
            }
        }

        foreach (KeyValuePair<int, ShopItemData> item in dicBikeItemCart)
        {
            if (item.Value.priceType == PRICE_TYPE.GOLD)
            {
                iGold += item.Value.iItemPrice;
            }
        }

        return iGold;
    }

    /// <summary>
    /// Sums the cash-priced entries the same way; the example cart from the gold method gives 50
    /// here.
    /// </summary>
    public int GetGemInCartItemPay()
    {
        int iGem = 0;

        foreach (KeyValuePair<int, ShopItemData> item in dicWearItemCart)
        {
            if (item.Value.priceType == PRICE_TYPE.CASH)
            {
                iGem += item.Value.iItemPrice;
            }
        }

        foreach (KeyValuePair<int, ShopItemData> item in dicBikeItemCart)
        {
            if (item.Value.priceType == PRICE_TYPE.CASH)
            {
                iGem += item.Value.iItemPrice;
            }
        }

        return iGem;
    }

    /// <summary>
    /// Buys the whole cart only if both totals fit the current balances, so a shortfall in either
    /// currency stops the purchase before any money is spent.
    /// </summary>
    void BuyCartItem()
    {
        int iGold = GetGoldInCartItemPay();
        int iGem = GetGemInCartItemPay();
        if (iGold > ItemDB.Get_CharacterDB().Get_FinalGold() ||
           iGem > ItemDB.Get_CharacterDB().Get_FinalCash())
        {
            errorPopup.ViewErrorPopup("You are lack of Gold/Gem.");
            return;
        }

        // Each cart entry is bought separately, and each purchase spends money and saves through
        // BuyItem and UpdateMoney.
        foreach (KeyValuePair<int, ShopItemData> item in dicWearItemCart)
        {
            BuyItem(item.Value.iSellItemIdx);
        }
        foreach (KeyValuePair<int, ShopItemData> item in dicBikeItemCart)
        {
            BuyItem(item.Value.iSellItemIdx);
        }

        // Every row is told to mark its purchased products as sold out.
        for (int i = 0; i < listProduct.Count; i++)
        {
            listProduct[i].tabInfo.SetSoldOut();
        }

        // The carts and total labels are reset so the next Square press starts from an empty cart.
        dicWearItemCart.Clear();
        dicBikeItemCart.Clear();

        errorPopup.ViewErrorPopup("Buyed items can be found in inventory.");

        cartItemPayGoldLabel.text = ("0");
        cartItemPayGemLabel.text = ("0");
    }

    /// <summary>
    /// Spends one entry's price in its currency, grants iItemCount copies of the item, and records
    /// the entry as purchased; an unknown sell index does nothing.
    /// </summary>
    private void BuyItem(int iSellItemId)
    {
        ShopItemData shopitemData = TableManager.GetInstance().GetShopItemData(iSellItemId);
        if (shopitemData == null)
        {
            return;
        }

        // The price is charged once per entry however many copies it grants; other price types
        // spend nothing.
        if (shopitemData.priceType == PRICE_TYPE.CASH)
        {
            ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_CASH, shopitemData.iItemPrice);
            UpdateMoney();
        }
        else if (shopitemData.priceType == PRICE_TYPE.GOLD)
        {
            ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_GOLD, shopitemData.iItemPrice);
            UpdateMoney();
        }

        // Each copy gets a new uid, and copies with a reinforce level above 1 are enchanted to
        // that level. For example, count 2 and reinforce 3 give two items, each passed
        // EnchantUp(3).
        for (int i = 0; i < shopitemData.iItemCount; i++)
        {
			int newItemUid = ItemDB.Set_ObtainItem(shopitemData.iItemID);
			if(shopitemData.iItemReinforce > 1)
			{
			   ItemDB.Get_CharacterDB().Get_OwnedItem(newItemUid).EnchantUp(shopitemData.iItemReinforce);
			}
        }

        ItemDB.Get_CharacterDB().Set_AddPurchasedList(shopitemData);
    }

    #region 인게임 로직
    /// <summary>
    /// Up and down move within the current focus level, clamped at both ends; left and right change
    /// the focus level and then call UpdateFocus.
    /// </summary>
    public virtual void PS4UDRL(PSKEY_LIST eKey)
    {
        if (eKey == PSKEY_LIST.PSKEY_UP)
        {
            if (eFocusPos == FocusPos.FocusPos_Category)
            {
                // Clamped at 0, so pressing up on the wear tab keeps wear selected and just
                // repaints it.
                iCurCategoryIdx--;
                if (iCurCategoryIdx < 0)
                {
                    iCurCategoryIdx = 0;
                }

                UpdateCategory();
                UpdateAllProductType();
            }
            else if (eFocusPos == FocusPos.FocusPos_ProductType)
            {
                // The old row is stored before moving so UpdateSelectProductType can close its
                // list.
                iPreProductIntoTypeIdx = iCurProductIntoTypeIdx;
                iCurProductIntoTypeIdx--;
                if (iCurProductIntoTypeIdx < 0)
                {
                    iCurProductIntoTypeIdx = 0;
                }

                UpdateSelectProductType();
                // The new row's scroll lists are reset to their starting point.
                listProduct[iCurProductIntoTypeIdx].tabInfo.AllScrollResetPoint();
            }
            else if (eFocusPos == FocusPos.FocusPos_Product)
            {
                listProduct[iCurProductIntoTypeIdx].tabInfo.MoveProductCursorUp();
            }
        }
        else if (eKey == PSKEY_LIST.PSKEY_DOWN)
        {
            if (eFocusPos == FocusPos.FocusPos_Category)
            {
                iCurCategoryIdx++;
                // Clamped to the last tab, so down on the bike tab stays on bike.
                if (iCurCategoryIdx > listCategory.Count - 1)
                {
                    iCurCategoryIdx = listCategory.Count - 1;
                }

                UpdateCategory();
                UpdateAllProductType();
            }
            else if (eFocusPos == FocusPos.FocusPos_ProductType)
            {
                iPreProductIntoTypeIdx = iCurProductIntoTypeIdx;
                iCurProductIntoTypeIdx++;
                // Clamped to row 6, the last of the seven rows.
                if (iCurProductIntoTypeIdx > listProduct.Count - 1)
                {
                    iCurProductIntoTypeIdx = listProduct.Count - 1;
                }

                UpdateSelectProductType();
                listProduct[iCurProductIntoTypeIdx].tabInfo.AllScrollResetPoint();
            }
            else if (eFocusPos == FocusPos.FocusPos_Product)
            {
                listProduct[iCurProductIntoTypeIdx].tabInfo.MoveProductCursorDown();
            }
        }
        else if (eKey == PSKEY_LIST.PSKEY_LEFT)
        {
            // Left at the category level changes nothing, but UpdateFocus still runs below.
            if (eFocusPos == FocusPos.FocusPos_Category)
            {
            }
            else if (eFocusPos == FocusPos.FocusPos_ProductType)
            {
                eFocusPos = FocusPos.FocusPos_Category;
            }
            else if (eFocusPos == FocusPos.FocusPos_Product)
            {
                // Going back to the row level clears every product selection in the open list of
                // the current category.
                eFocusPos = FocusPos.FocusPos_ProductType;
                UpdateSelectProductType();

                if(iCurCategoryIdx == 0)
                {
                    listProduct[iCurProductIntoTypeIdx].tabInfo.NonSelectAllProductWear();
                }
                else if(iCurCategoryIdx == 1)
                {
                    listProduct[iCurProductIntoTypeIdx].tabInfo.NonSelectAllProductBike();
                }
            }

            UpdateFocus();
        }
        else if (eKey == PSKEY_LIST.PSKEY_RIGHT)
        {
            if (eFocusPos == FocusPos.FocusPos_Category)
            {
                // Entering the row level always starts at row 0 with the previous row also 0, so
                // no list is closed on entry.
                eFocusPos = FocusPos.FocusPos_ProductType;
                iCurProductIntoTypeIdx = 0;
                iPreProductIntoTypeIdx = 0;
                UpdateSelectProductType();
                listProduct[iCurProductIntoTypeIdx].tabInfo.AllScrollResetPoint();
            }
            else if (eFocusPos == FocusPos.FocusPos_ProductType)
            {
                eFocusPos = FocusPos.FocusPos_Product;
                // Moves the cursor into the current row's product list.
                listProduct[iCurProductIntoTypeIdx].tabInfo.InitCategoryProduct();
            }
            else if (eFocusPos == FocusPos.FocusPos_Product)
            {
            }

            UpdateFocus();
        }
    }

    /// <summary>
    /// Refreshes both balance labels and saves progress; BuyItem calls it after every charged
    /// entry.
    /// </summary>
    private void UpdateMoney()
    {
        goldLable.text = ItemDB.Get_CharacterDB().Get_FinalGold().ToString();
        gemLable.text = ItemDB.Get_CharacterDB().Get_FinalCash().ToString();

        ItemDB.Progress_Save();
    }

    public void SelectCharPartItem(int itemIdx)
    {
    }

    /// <summary>
    /// Looks up the item and returns if it is missing; nothing else is done with it.
    /// </summary>
    public void DeSelectCharPartItem(int itemIdx)
    {
        ItemData itemData = TableManager.GetInstance().Get_DBItem(itemIdx);
        if (itemData == null)
        {
            return;
        }
    }

    public override void PS4R1()
    {
    }

    public override void PS4L1()
    {
    }

    /// <summary>
    /// O is checked in priority order: close the error popup; if the leave warning is open, go
    /// home; if the buy popup is open, buy and close it; otherwise validate the cart and open the
    /// buy popup.
    /// </summary>
    public override void PS4O()
    {
        if (errorPopup.gameObject.activeSelf)
        {
            errorPopup.CloseErrorPopup();
            return;
        }

        if (confirmPopup.gameObject.activeSelf)
        {
            GoHomeScene();
            return;
        }

        if(buyPopup.gameObject.activeSelf)
        {
            BuyCartItem();
            buyPopup.CloseBuyPopup();
            return;
        }

        // An empty cart shows an error instead of opening the buy popup.
        if (dicWearItemCart.Count == 0 && dicBikeItemCart.Count == 0)
        {
            errorPopup.ViewErrorPopup("Add to cart first.");
            return;
        }
       
        if (dicWearItemCart.Count > 0 || dicBikeItemCart.Count > 0)
        {
            // 결제
            int iGold = GetGoldInCartItemPay();
            int iGem = GetGemInCartItemPay();

            // The balance check runs before the buy popup opens and again inside BuyCartItem when
            // the purchase is confirmed.
            if (iGold > ItemDB.Get_CharacterDB().Get_FinalGold() ||
                iGem > ItemDB.Get_CharacterDB().Get_FinalCash())
            {
                errorPopup.ViewErrorPopup("You are lack of Gold/Gem.");
                return;
            }

            buyPopup.ViewBuyPopupString("Buy items in your cart?");
            return;

        }
    }

    /// <summary>
    /// X closes the leave warning, leaves directly when no popup is open and the cart is empty,
    /// warns first when the cart holds items, or closes the buy popup. With only the error popup
    /// open, none of these branches applies and X does nothing.
    /// </summary>
    public override void PS4X()
    {
        if (confirmPopup.gameObject.activeSelf)
        {
            confirmPopup.CloseConfirmPopup();
            return;
        }

        if (IsActivePopup() == false)
        {
            if (dicWearItemCart.Count != 0 || dicBikeItemCart.Count != 0)
            {
                confirmPopup.ViewConfirmPopupString("Your cart will be reset when you leave. Proceed it?");
                return;
            }
            GoHomeScene();
            return;
        }


        if (buyPopup.gameObject.activeSelf)
        {
            buyPopup.CloseBuyPopup();
            return;
        }
    }

    /// <summary>
    /// Square toggles a product selection at product focus and then rebuilds both carts, the totals
    /// and the preview model.
    /// </summary>
    public override void PS4Square()
    {
        if (eFocusPos == FocusPos.FocusPos_Product)
        {
            listProduct[iCurProductIntoTypeIdx].tabInfo.SelectProduct();
            // The last row (Costume or BikeSet) excludes the others. Selecting in row 6 deselects
            // rows 0 to 5, and selecting in any other row deselects row 6; for example, picking a
            // jersey in row 1 drops a chosen costume.
            if (iCurProductIntoTypeIdx == listProduct.Count - 1)
            {
                for (int i = 0; i < iCurProductIntoTypeIdx; i++)
                {
                    listProduct[i].tabInfo.DeSelectProduct();
                }
            }
            else
            {
                int iMaxIdx = listProduct.Count - 1;
                listProduct[iMaxIdx].tabInfo.DeSelectProduct();
            }

            // The carts are rebuilt from scratch from what each row reports as selected, rather
            // than being updated incrementally.
            dicWearItemCart.Clear();
            dicBikeItemCart.Clear();

            for (int i = 0; i < listProduct.Count; i++)
            {
                int iCartSellIdx = listProduct[i].tabInfo.GetCartShopSellIdxWear();
                // A row with no selection gives an index that has no shop data, so it adds nothing
                // to the cart.
                ShopItemData shopitemData = TableManager.GetInstance().GetShopItemData(iCartSellIdx);
                if (shopitemData != null)
                {
                    dicWearItemCart.Add(shopitemData.iSellItemIdx, shopitemData);
                }
            }

            for (int i = 0; i < listProduct.Count; i++)
            {
                int iCartSellIdx = listProduct[i].tabInfo.GetCartShopSellIdxBike();
                ShopItemData shopitemData = TableManager.GetInstance().GetShopItemData(iCartSellIdx);
                if (shopitemData != null)
                {
                    dicBikeItemCart.Add(shopitemData.iSellItemIdx, shopitemData);
                }
            }

            // The totals are recomputed from the rebuilt carts and shown in the cart labels.
            int iGold = GetGoldInCartItemPay();
            int iGem = GetGemInCartItemPay();

            cartItemPayGoldLabel.text = (iGold).ToString();
            cartItemPayGemLabel.text = (iGem).ToString();

            // The preview model is re-equipped so it reflects the current cart selection.
            curShopInvenChar.PreEquipShopProduct();
        }
    }

    public override void PS4Triangle()
    {
    }

    #endregion

    #endregion
}
