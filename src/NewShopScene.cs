/*
 * Runs the shop screen. On start it builds a product button for each shop table entry and files it
 * under one of seven wear or seven bike sub-tab scroll views. It then pads every view with empty
 * slots and loads a character model that previews the selected item. Touches and controller
 * buttons flow from top tab to middle tab to product: Progress_HighTab resets the selection and
 * picks middle tab 1, Progress_MiddleTab swaps the visible scroll view, and UpdateProductTab
 * auto-selects a product through TouchProduct. Buying takes two calls to TouchBuyBtn: the first
 * opens the confirmation popup, and a call while it is open spends currency, grants the items and
 * marks the product sold out. All these paths share the current top tab, middle index, visible
 * scroll view and selected product index, and the tab dictionaries must be filled before any
 * product is created.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Defines;
using DownHillMasters;

public class NewShopScene : BaseScene
{
    /// <summary>
    /// Switched on in GoHomeScene before the delayed fade starts.
    /// </summary>
    public GameObject blockPanel;

    /// <summary>
    /// Depth of the current selection. Progress_ItemBuy only proceeds at PRODUCT, which
    /// TouchProduct and UpdateProduct set on mobile. Progress_MiddleTab sets PRODUCT_TAB on mobile,
    /// and Progress_HighTab always resets it to HIGH_TAB.
    /// </summary>
    public enum SelectShopCategory
    {
        HIGH_TAB,
        PRODUCT_TAB,
        PRODUCT
    }

    #region 인스펙터 항목
    private ProductList currentProductList;

    [Space(15)]
    [Header("상단 탭")]
    [SerializeField]
    private UISprite wearTab;
    [SerializeField]
    private UISprite bikeTab;

    [Space(15)]
    [Header("바이크 탭")]
    [SerializeField]
    private UIScrollView productFrameScroll;
    [SerializeField]
    private UIScrollView productForkScroll;
    [SerializeField]
    private UIScrollView productCrankScroll;
    [SerializeField]
    private UIScrollView productRearTireScroll;
    [SerializeField]
    private UIScrollView productFrontTireScrolll;
    [SerializeField]
    private UIScrollView productSeatScroll;
    [SerializeField]
    private UIScrollView productBikeSetItemScroll;

    [Space(15)]
    [Header("장비 탭")]
    [SerializeField]
    private UIScrollView productHelmatScroll;
    [SerializeField]
    private UIScrollView productJerseyScroll;
    [SerializeField]
    private UIScrollView productPantScroll;
    [SerializeField]
    private UIScrollView productGloveScroll;
    [SerializeField]
    private UIScrollView productSafePadScroll;
    [SerializeField]
    private UIScrollView productShoseScroll;
    [SerializeField]
    private UIScrollView productCostumeScroll;

    [Space(15)]
    [Header("가운데 탭")]
    [SerializeField]
    private UISprite middleTab1;
    [SerializeField]
    private UISprite middleTab2;
    [SerializeField]
    private UISprite middleTab3;
    [SerializeField]
    private UISprite middleTab4;
    [SerializeField]
    private UISprite middleTab5;
    [SerializeField]
    private UISprite middleTab6;
    [SerializeField]
    private UISprite middleTab7;

    [Space(15)]
    [Header("가운데 이름 라벨")]
    [SerializeField]
    private UILabel middleTabLabel1;
    [SerializeField]
    private UILabel middleTabLabel2;
    [SerializeField]
    private UILabel middleTabLabel3;
    [SerializeField]
    private UILabel middleTabLabel4;
    [SerializeField]
    private UILabel middleTabLabel5;
    [SerializeField]
    private UILabel middleTabLabel6;
    [SerializeField]
    private UILabel middleTabLabel7;

    [Space(15)]
    [Header("재화 표시 라벨")]
    [SerializeField]
    private UILabel goldLabel;
    [SerializeField]
    private UILabel cashLabel;

    [Space(15)]
    [Header("구매 버튼 부분")]
    [SerializeField]
    private UILabel buyBtnLabel;
    [SerializeField]
    private UIButton buyBtn;

    [Space(15)]
    [Header("미사용 부분")]
    [SerializeField]
    private UISprite buyBtnMoneyImg;
    [SerializeField]
    private UILabel buyBtnMoneyLabel;

    [SerializeField]
    private UILabel buyBtnSoldOutLabel;

    [Space(15)]
    [Header("구매 결정 팝업")]
    [SerializeField]
    private ShopBuyInfoPopup shopBuyPopup;
    [SerializeField]
    private ItemProduct buyPopupItemInfo;
    [SerializeField]
    private UISprite buyPopupAttributeImg01;
    [SerializeField]
    private UILabel buyPopupAttributeVal01;
    [SerializeField]
    private UISprite buyPopupAttributeImg02;
    [SerializeField]
    private UILabel buyPopupAttributeVal02;
    [SerializeField]
    private UISprite buyPriceTypeImg;
    [SerializeField]
    private UILabel buyPriceVal;

    [SerializeField]
    private ErrorPopup errorPopup;
    #endregion

    /// <summary>
    /// Selection depth; checked by Progress_ItemBuy before a controller-driven purchase.
    /// </summary>
    private SelectShopCategory curSelectTab;
    /// <summary>
    /// Which top tab (WEAR, BIKE or ITEM) decides the sprites and labels on the seven middle tabs
    /// and which dictionary supplies the scroll view.
    /// </summary>
    private SHOP_TAB_TYPE curShopTab;

    private int iCurMiddleIdx;  //0은 미사용 인덱스, 1~7이 사용중

    /// <summary>
    /// Key into the visible ProductList's dicProductItem, the same value a product received from
    /// SetShopProdcutId when it was created. It is reset to 0 whenever the top or middle tab
    /// changes, and TouchProduct overwrites it.
    /// </summary>
    private int currentSelectProductLocationIndex;

    /// <summary>
    /// The one product scroll view currently shown. It is null after UpdateShopCategory and stays
    /// null on the ITEM tab, and most product and buy methods return early while it is null.
    /// </summary>
    private UIScrollView curSelectProductScrollView;

    /// <summary>
    /// Shop character model created in Start. TouchProduct and UpdateProduct return early until it
    /// exists.
    /// </summary>
    private ShopInvenChar curShopInvenChar;

    /// <summary>
    /// Parent transform for the instantiated shop character model.
    /// </summary>
    [SerializeField]
    private Transform modelPosition;

    //--------------------------------------------
    private const float fProductIconSize = 210f;
    private const int iColumnCount = 5; //for문에서 사용
    //--------------------------------------------



    private CharacterDB curDBPack;

    [Space(15)]
    [Header("모바일 설정")]
    [SerializeField]
    private GameObject backBtn;
    [SerializeField]
    private GameObject frameMobile;
    [SerializeField]
    private GameObject framePS4;
    [SerializeField]
    private GameObject innerFramePS4;

    /// <summary>
    /// Maps each wear sub-tab to its scroll view. It must hold all seven keys before
    /// Progress_CreateProduct runs, or wear items are rejected with an error log.
    /// </summary>
    private Dictionary<SHOP_WEAR_SUBTAB_TYPE, UIScrollView> dicWearTabScroll = new Dictionary<SHOP_WEAR_SUBTAB_TYPE, UIScrollView>();
    /// <summary>
    /// Maps each bike sub-tab to its scroll view. It needs all seven keys filled by
    /// Init_AddTapToDictionary before bike products can be created.
    /// </summary>
    private Dictionary<SHOP_BIKE_SUBTAB_TPYE, UIScrollView> dicBikeTabScroll = new Dictionary<SHOP_BIKE_SUBTAB_TPYE, UIScrollView>();

    #region 기본 세팅 항목
    /// <summary>
    /// Loads item data before Start, where Init_Shop and Get_CharacterDB depend on it being ready.
    /// </summary>
    private void Awake()
    {
        // These three ItemDB calls run in this order: load, then get the instance, then insert
        // basic character data.
        ItemDB.Set_Load();
        ItemDB.Get_Instance();

        ItemDB.Init_CharBasicDataInsert();

        // The price sprite and price label on the buy button are hidden for the whole scene. The
        // price is shown in the buy popup instead.
        buyBtnMoneyImg.gameObject.SetActive(false);
        buyBtnMoneyLabel.gameObject.SetActive(false);
    }

    //참조한 객체가 파괴될 때
    private void OnDestroy()
    {
        // Writes item progress back when the scene object is destroyed, for example when
        // LoadNextScene switches scenes, so purchases made here are kept.
        ItemDB.Progress_Save();
    }

    private void Start()
    {
        // The ESC action goes through PressXBtn, so it closes an open popup first and only leaves
        // the shop when no popup is open.
        InputManager.Instance().Init_ESCAction(PressXBtn);
        // The dictionaries must be filled before Init_Shop, because Progress_CreateProduct reads
        // them for every product.
        Init_AddTapToDictionary();
        Init_Shop();
        Init_ShopHoverBtnOff();

        errorPopup.CloseErrorPopup();

        // Starts on the wear tab at top-tab depth. UpdateShopCategory then clears any selected
        // view and resets the indices.
        curSelectTab = SelectShopCategory.HIGH_TAB;
        curShopTab = SHOP_TAB_TYPE.WEAR;

        UpdateShopCategory();

        // If the character DB is missing, Start stops here. Currency labels, the model and the
        // initial tab selection are then never set up.
        curDBPack = ItemDB.Get_CharacterDB();
        if (curDBPack == null)
        {
            Debug.LogError("NewShopScene Start CharacterDB null Error");
            return;
        }

        goldLabel.text = curDBPack.Get_FinalGold().ToString();
        cashLabel.text = curDBPack.Get_FinalCash().ToString();

        GameObject prefab = null;

        //현재 선택된 캐릭터에 맞게끔 캐릭터 모델링 바꿔줌.
        if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE))
        {
            prefab = Resources.Load("Prefabs/RiderShop/ShopInvenSteve") as GameObject;
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA))
        {
            prefab = Resources.Load("Prefabs/RiderShop/ShopInvenSyneza") as GameObject;
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE))
        {
            prefab = Resources.Load("Prefabs/RiderShop/ShopInvenMarie") as GameObject;
        }

        Debug.Log(prefab);
        GameObject shopCharObj = Instantiate<GameObject>(prefab);
        curShopInvenChar = shopCharObj.GetComponent<ShopInvenChar>();
        // Setting the parent keeps the world position. Any offset relative to modelPosition comes
        // from where the prefab was instantiated.
        curShopInvenChar.transform.parent = modelPosition;
        // Equips what the character already owns so the model first shows its current gear.
        curShopInvenChar.Progress_CharacterEquip();

        //가장 처음 시작시, 왼쪽 상단의 착용류 탭을 선택되어있는 상태로 시작함.
        TouchWearTab();

        // With no tween target, the buy button does not tween its sprite's colour.
        // UpdateShopBuyBtn then controls its look by setting the sprite name directly.
        buyBtn.tweenTarget = null;

        // Any platform other than mobile gets the PS4 layout.
        if (TableManager.Check_Platform(PLATFORM.MOBILE))
        {
            Init_Mobile();
        }
        else
        {
            Init_PS4();
        }
    }

    /// <summary>
    /// Mobile layout: shows the touch buy button and back button and hides both PS4 frames.
    /// </summary>
    private void Init_Mobile()
    {
        frameMobile.SetActive(true);
        buyBtn.gameObject.SetActive(true);

        framePS4.SetActive(false);
        innerFramePS4.SetActive(false);

        backBtn.gameObject.SetActive(true);
    }
    
    /// <summary>
    /// PS4 layout: hides the touch buy and back buttons and shows both PS4 frames. On this layout
    /// buying goes through PressOBtn.
    /// </summary>
    private void Init_PS4()
    {
        frameMobile.SetActive(false);
        buyBtn.gameObject.SetActive(false);

        framePS4.SetActive(true);
        innerFramePS4.SetActive(true);

        backBtn.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears tweenTarget on the two top tabs and seven middle tabs so that the button hover and
    /// press tweens do not touch those sprites. UpdateShopCategory and UpdateProductTab alone set
    /// their look by changing sprite names.
    /// </summary>
    private void Init_ShopHoverBtnOff()
    {
        wearTab.GetComponent<UIButton>().tweenTarget = null;
        bikeTab.GetComponent<UIButton>().tweenTarget = null;

        middleTab1.GetComponent<UIButton>().tweenTarget = null;
        middleTab2.GetComponent<UIButton>().tweenTarget = null;
        middleTab3.GetComponent<UIButton>().tweenTarget = null;
        middleTab4.GetComponent<UIButton>().tweenTarget = null;
        middleTab5.GetComponent<UIButton>().tweenTarget = null;
        middleTab6.GetComponent<UIButton>().tweenTarget = null;
        middleTab7.GetComponent<UIButton>().tweenTarget = null;
    }

    /// <summary>
    /// The seven middle tab positions map one-to-one to these keys: wear positions 1 to 7 map to
    /// helmet, jersey, pants, glove, safe pad, shoes and costume. Bike positions map to frame,
    /// suspension, gear, rear tire, front tire, saddle and bike set. UpdateProductTab relies on
    /// this same order. Dictionary.Add throws if a key is added twice, so this may only run once
    /// per scene.
    /// </summary>
    private void Init_AddTapToDictionary()
    {
        //착용탭 부분 디셔너리 입력
        dicWearTabScroll.Add(SHOP_WEAR_SUBTAB_TYPE.HELMAT,      productHelmatScroll);
        dicWearTabScroll.Add(SHOP_WEAR_SUBTAB_TYPE.JERSEY,      productJerseyScroll);
        dicWearTabScroll.Add(SHOP_WEAR_SUBTAB_TYPE.PANTS,       productPantScroll);
        dicWearTabScroll.Add(SHOP_WEAR_SUBTAB_TYPE.GLOVE,       productGloveScroll);
        dicWearTabScroll.Add(SHOP_WEAR_SUBTAB_TYPE.SAFE_PAD,    productSafePadScroll);
        dicWearTabScroll.Add(SHOP_WEAR_SUBTAB_TYPE.SHOSE,       productShoseScroll);
        dicWearTabScroll.Add(SHOP_WEAR_SUBTAB_TYPE.COSTUME,     productCostumeScroll);

        //바이크탭 부분 디셔너리 입력
        dicBikeTabScroll.Add(SHOP_BIKE_SUBTAB_TPYE.FRAME, productFrameScroll);
        dicBikeTabScroll.Add(SHOP_BIKE_SUBTAB_TPYE.SUSPERNSION, productForkScroll);
        dicBikeTabScroll.Add(SHOP_BIKE_SUBTAB_TPYE.GEAR, productCrankScroll);
        dicBikeTabScroll.Add(SHOP_BIKE_SUBTAB_TPYE.REAR_TIRE, productRearTireScroll);
        dicBikeTabScroll.Add(SHOP_BIKE_SUBTAB_TPYE.FRONT_TIRE, productFrontTireScrolll);
        dicBikeTabScroll.Add(SHOP_BIKE_SUBTAB_TPYE.SADDLE, productSeatScroll);
        dicBikeTabScroll.Add(SHOP_BIKE_SUBTAB_TPYE.BIKESETITEM, productBikeSetItemScroll);

        //각 착용 탭 안에 있는 ProdctScroll Component에 서브 타입을 각자 박아줌
        dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.HELMAT].GetComponent<ProductList>().SetWearSubType(SHOP_WEAR_SUBTAB_TYPE.HELMAT);
        dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.JERSEY].GetComponent<ProductList>().SetWearSubType(SHOP_WEAR_SUBTAB_TYPE.JERSEY);
        dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.PANTS].GetComponent<ProductList>().SetWearSubType(SHOP_WEAR_SUBTAB_TYPE.PANTS);
        dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.GLOVE].GetComponent<ProductList>().SetWearSubType(SHOP_WEAR_SUBTAB_TYPE.GLOVE);
        dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.SAFE_PAD].GetComponent<ProductList>().SetWearSubType(SHOP_WEAR_SUBTAB_TYPE.SAFE_PAD);
        dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.SHOSE].GetComponent<ProductList>().SetWearSubType(SHOP_WEAR_SUBTAB_TYPE.SHOSE);
        dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.COSTUME].GetComponent<ProductList>().SetWearSubType(SHOP_WEAR_SUBTAB_TYPE.COSTUME);

        //각 바이크 탭 안에 있는 ProdctScroll Component에 서브 타입을 각자 박아줌
        dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.FRAME].GetComponent<ProductList>().SetBikeSubType(SHOP_BIKE_SUBTAB_TPYE.FRAME);
        dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.SUSPERNSION].GetComponent<ProductList>().SetBikeSubType(SHOP_BIKE_SUBTAB_TPYE.SUSPERNSION);
        dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.GEAR].GetComponent<ProductList>().SetBikeSubType(SHOP_BIKE_SUBTAB_TPYE.GEAR);
        dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.FRONT_TIRE].GetComponent<ProductList>().SetBikeSubType(SHOP_BIKE_SUBTAB_TPYE.FRONT_TIRE);
        dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.REAR_TIRE].GetComponent<ProductList>().SetBikeSubType(SHOP_BIKE_SUBTAB_TPYE.REAR_TIRE);
        dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.SADDLE].GetComponent<ProductList>().SetBikeSubType(SHOP_BIKE_SUBTAB_TPYE.SADDLE);
        dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.BIKESETITEM].GetComponent<ProductList>().SetBikeSubType(SHOP_BIKE_SUBTAB_TPYE.BIKESETITEM);
    }
    #endregion

    /// <summary>
    /// Builds one product button from a shop table index. It returns silently when the shop entry,
    /// its item, or the item's name text is missing. It also returns when the current character has
    /// no positive location for the item, so each character only gets products placed for it.
    /// </summary>
    public void Progress_CreateProduct(int iSellItemIdx)
    {
        ShopItemData selectedShopItemData = null;
        selectedShopItemData = TableManager.GetInstance().GetShopItemData(iSellItemIdx);

        if (selectedShopItemData == null)
        {
            return;
        }

        // The shop entry's iItemID points to the item definition used for type, name and
        // attributes.
        ItemData dbItem = TableManager.GetInstance().Get_DBItem(selectedShopItemData.iItemID);
        if (dbItem == null)
        {
            return;
        }

        TextData itemNameText = TableManager.GetInstance().GetTextData(dbItem.itemNameTextID);
        if (itemNameText == null)
        {
            return;
        }

        // Each character has its own location column. If no character check matches, the index
        // stays 0 and the product is skipped.
        int iInvenLoactionIndex = 0;
        if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE))
        {
            iInvenLoactionIndex = selectedShopItemData.iStItemLocation;
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA))
        {
            iInvenLoactionIndex = selectedShopItemData.iDeItemLocation;
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE))
        {
            iInvenLoactionIndex = selectedShopItemData.iMaItemLocation;
        }

        if (iInvenLoactionIndex <= 0)
        {
            return;
        }

        // Locations are 1-based in the table. For example, a location of 6 becomes grid position
        // 5, and a location of 1 becomes position 0.
        int iPosition = iInvenLoactionIndex - 1; //인덱스는 0부터 시작하기 때문에 -1을 해줘야함.
        if (iPosition < 0)
        {
            return;
        }

        //샵 아이템의 아이콘 표시
        GameObject iconItem = Resources.Load("Prefabs/Shop/ShopProductBtn") as GameObject;
        GameObject go = Instantiate<GameObject>(iconItem);

        UISprite iconImg = go.GetComponent<UISprite>();
        if (iconImg == null)
        {
            return;
        }

        ItemProduct itemProduct = go.GetComponent<ItemProduct>();
        if (itemProduct == null)
        {
            return;
        }

        // The button keeps its shop table index and a reference back to this scene so its own
        // touch handling can call into this class.
        itemProduct.Set_Product(selectedShopItemData.iSellItemIdx);
        itemProduct.SetShopScene(this);


        //아이템이 착용류인 경우는 InvenBtnScroll을 착용중.
        if (dbItem.Check_TypeIsWear())
        {
            if (!dicWearTabScroll.ContainsKey(SHOP_WEAR_SUBTAB_TYPE.HELMAT)
                || !dicWearTabScroll.ContainsKey(SHOP_WEAR_SUBTAB_TYPE.JERSEY)
                || !dicWearTabScroll.ContainsKey(SHOP_WEAR_SUBTAB_TYPE.PANTS)
                || !dicWearTabScroll.ContainsKey(SHOP_WEAR_SUBTAB_TYPE.GLOVE)
                || !dicWearTabScroll.ContainsKey(SHOP_WEAR_SUBTAB_TYPE.SAFE_PAD)
                || !dicWearTabScroll.ContainsKey(SHOP_WEAR_SUBTAB_TYPE.SHOSE)
                || !dicWearTabScroll.ContainsKey(SHOP_WEAR_SUBTAB_TYPE.COSTUME))
            {
                Debug.LogError("dicWearTabScroll Invalid Key");
                return;
            }
           
            //착용류 아이템인지 가져옴 ex) 헬멧 or 저지 등
            SHOP_WEAR_SUBTAB_TYPE wearTypeResult = dbItem.itemType.Get_WearType();

            go.transform.parent = dicWearTabScroll[wearTypeResult].gameObject.transform;

            // The list's current length becomes both the product's id and its dictionary key. For
            // example, a helmet list holding 3 products gives the next helmet id 3. Add throws if
            // that key is already present.
            int iDicLength = dicWearTabScroll[wearTypeResult].gameObject.GetComponent<ProductList>().Get_ProductLength();
            itemProduct.SetShopProdcutId(iDicLength);

            dicWearTabScroll[wearTypeResult].GetComponent<ProductList>().dicProductItem.Add(iDicLength, itemProduct);
        }
        else if (dbItem.Check_TypeIsBike())
        {
            if (!dicBikeTabScroll.ContainsKey(SHOP_BIKE_SUBTAB_TPYE.FRAME)
                || !dicBikeTabScroll.ContainsKey(SHOP_BIKE_SUBTAB_TPYE.SUSPERNSION)
                || !dicBikeTabScroll.ContainsKey(SHOP_BIKE_SUBTAB_TPYE.GEAR)
                || !dicBikeTabScroll.ContainsKey(SHOP_BIKE_SUBTAB_TPYE.REAR_TIRE)
                || !dicBikeTabScroll.ContainsKey(SHOP_BIKE_SUBTAB_TPYE.FRONT_TIRE)
                || !dicBikeTabScroll.ContainsKey(SHOP_BIKE_SUBTAB_TPYE.SADDLE)
                || !dicBikeTabScroll.ContainsKey(SHOP_BIKE_SUBTAB_TPYE.BIKESETITEM))
            {
                Debug.LogError("dicBikeTabScroll Invalid Key");
                return;
            }

            SHOP_BIKE_SUBTAB_TPYE bikeTypeResult = dbItem.itemType.Get_BikeType();

            go.transform.parent = dicBikeTabScroll[bikeTypeResult].gameObject.transform;

            int iDicLength = dicBikeTabScroll[bikeTypeResult].gameObject.GetComponent<ProductList>().Get_ProductLength();
            itemProduct.SetShopProdcutId(iDicLength);

            dicBikeTabScroll[bikeTypeResult].GetComponent<ProductList>().dicProductItem.Add(iDicLength, itemProduct);
        }

        //transform을 0,0,0으로 돌려줌
        go.transform.localScale = new Vector3(1f, 1f, 1f);
        go.transform.position = Vector3.zero;
        go.transform.localPosition = Vector3.zero;

        // The GameObject is named after the item's English text, which is only visible in the
        // hierarchy.
        go.name = itemNameText.strEnText;

        // Products sit at their table location in a grid iColumnCount (5) wide, so two items with
        // the same location on one character overlap.
        itemProduct.SetScrollPos(iPosition, iColumnCount);
    }

    /// <summary>
    /// Adds 40 empty-slot buttons to every one of the 14 scroll views, on top of any products
    /// already there.
    /// </summary>
    public void InsertAllTabEmptyTab()
    {
        GameObject emptyItem = Resources.Load("Prefabs/Shop/InvenShopEmpthBtn") as GameObject;
        foreach (var item in dicWearTabScroll)
        {
            for (int i = 0; i < 40; i++)
            {
                // Each slot's index is the scroll view's child count before the slot is added. For
                // example, in a view holding 3 products, the slots get indices 3 through 42.
                int iSlotIdx = item.Value.transform.childCount;
                GameObject emptyItemObj = Instantiate<GameObject>(emptyItem);
                InvenItemEmpty emptyItemProduct = emptyItemObj.GetComponent<InvenItemEmpty>();
                emptyItemProduct.transform.parent = item.Value.transform;
                emptyItemProduct.SetScrollPos(iSlotIdx, iColumnCount);
            }
        }
        foreach (var item in dicBikeTabScroll)
        {
            for (int i = 0; i < 40; i++)
            {
                int iSlotIdx = item.Value.transform.childCount;
                GameObject emptyItemObj = Instantiate<GameObject>(emptyItem);
                InvenItemEmpty emptyItemProduct = emptyItemObj.GetComponent<InvenItemEmpty>();
                emptyItemProduct.transform.parent = item.Value.transform;
                emptyItemProduct.SetScrollPos(iSlotIdx, iColumnCount);
            }
        }
    }

    /// <summary>
    /// Creates a product for every shop table entry, pads all views with empty slots, and then
    /// hides all 14 scroll views. UpdateProductTab later shows only the selected one.
    /// </summary>
    public void Init_Shop()
    {
        //Shop아이템을 전체 for문으로 돌려줌
        foreach (KeyValuePair<int, ShopItemData> item in TableManager.GetInstance().dicShopImteData)
        {
            // Creation happens in dictionary enumeration order. Placement does not depend on this
            // order, because SetScrollPos uses the table location, but the ids handed out from
            // Get_ProductLength do.
            Progress_CreateProduct(item.Key);
        }

        InsertAllTabEmptyTab();

        //처음 Frame의 안보이는 미사용 부분은 전부 Off시켜줌
        productFrameScroll.gameObject.SetActive(false);
        productForkScroll.gameObject.SetActive(false);
        productCrankScroll.gameObject.SetActive(false);
        productRearTireScroll.gameObject.SetActive(false);
        productFrontTireScrolll.gameObject.SetActive(false);
        productSeatScroll.gameObject.SetActive(false);
        productBikeSetItemScroll.gameObject.SetActive(false);

        productHelmatScroll.gameObject.SetActive(false);
        productJerseyScroll.gameObject.SetActive(false);
        productPantScroll.gameObject.SetActive(false);
        productGloveScroll.gameObject.SetActive(false);
        productSafePadScroll.gameObject.SetActive(false);
        productShoseScroll.gameObject.SetActive(false);
        productCostumeScroll.gameObject.SetActive(false);
    }


    /// <summary>
    /// Controller confirm button. On the PS4 layout it is the path to buying, because the touch buy
    /// button is hidden there.
    /// </summary>
    public void PressOBtn()
    {
        Progress_ItemBuy();
    }


    /// <summary>
    /// Checks the selection depth, the visible view, the index range, the product and its item,
    /// then hands off to TouchBuyBtn. That means a first press opens the popup and a press while
    /// the popup is open completes the purchase.
    /// </summary>
    private void Progress_ItemBuy()
    {
        if(curSelectTab != SelectShopCategory.PRODUCT)
        {
            return;
        }

        if(curSelectProductScrollView == null)
        {
            return;
        }

        // The selected index must lie between 0 and the list length. An index inside that range
        // can still miss the dictionary, in which case Get_ItemProduct's result is checked just
        // below.
        int iLength = curSelectProductScrollView.GetComponent<ProductList>().Get_ProductLength();
        if (currentSelectProductLocationIndex < 0 || currentSelectProductLocationIndex > iLength)
        {
            return;
        }

        ItemProduct tempItemProduct = curSelectProductScrollView.GetComponent<ProductList>().Get_ItemProduct(currentSelectProductLocationIndex);

        if (tempItemProduct == null
            || tempItemProduct.Check_SoldOut() == true)
        {
            return;
        }

        ItemData dbItem = TableManager.GetInstance().Get_DBItem(tempItemProduct.Get_SellItemDataID());
        if (dbItem == null)
        {
            return;
        }

        TouchBuyBtn(currentSelectProductLocationIndex);
    }


    /// <summary>
    /// Back or cancel input: if either popup is open, it closes both; otherwise it starts the trip
    /// home.
    /// </summary>
    public void PressXBtn()
    {
        if (Check_PopupActive())
        {
            shopBuyPopup.gameObject.SetActive(false);
            errorPopup.CloseErrorPopup();
        }
        else
        {
            GoHomeScene();
        }
    }


    /// <summary>
    /// Applies a top-tab change: it sets the highlighted top tab sprite and refills the seven
    /// middle tab sprites and labels for that tab. It then hides the current product view and
    /// resets the selection to middle index 0 and product index 0. No middle tab is marked selected
    /// here; Progress_HighTab picks tab 1 right after.
    /// </summary>
    private void UpdateShopCategory()
    {
        if (curShopTab == SHOP_TAB_TYPE.WEAR)
        {
            wearTab.spriteName = "Shop_wear tab_on";
            bikeTab.spriteName = "Shop_bike tab";

            middleTab1.spriteName = "Shop_wear_helmat icon";
            middleTabLabel1.text = "Helmat";
            middleTab2.spriteName = "Shop_wear_jersey";
            middleTabLabel2.text = "Jersey";
            middleTab3.spriteName = "Shop_wear_pants";
            middleTabLabel3.text = "Pants";
            middleTab4.spriteName = "Shop_wear_glove_pants";
            middleTabLabel4.text = "Glove";
            middleTab5.spriteName = "Shop_wear_pad";
            middleTabLabel5.text = "SafePad";
            middleTab6.spriteName = "Shop_wear_shose";
            middleTabLabel6.text = "Shose";
            middleTab7.spriteName = "Shop_wear_costum";
            middleTabLabel7.text = "Costume";
        }
        else if (curShopTab == SHOP_TAB_TYPE.BIKE)
        {
            wearTab.spriteName = "Shop_wear tab";
            bikeTab.spriteName = "Shop_bike tab_on";

            middleTab1.spriteName = "Shop_bike_frame icon";
            middleTabLabel1.text = "Frame";
            middleTab2.spriteName = "Shop_bike_fork icon";
            middleTabLabel2.text = "Fork";
            middleTab3.spriteName = "Shop_bike_crank icon";
            middleTabLabel3.text = "Crank";
            middleTab4.spriteName = "Shop_bike_rear tire icon";
            middleTabLabel4.text = "RearTire";
            middleTab5.spriteName = "Shop_bike_front tire icon";
            middleTabLabel5.text = "FrontTire";
            middleTab6.spriteName = "Shop_bike_seat";
            middleTabLabel6.text = "Seat";
            middleTab7.spriteName = "Shop_bike_set";
            middleTabLabel7.text = "BikeSet";
        }
        else if (curShopTab == SHOP_TAB_TYPE.ITEM)
        {
            wearTab.spriteName = "Shop_wear tab";
            bikeTab.spriteName = "Shop_bike tab";

            middleTab1.spriteName = string.Empty;
            middleTabLabel1.text = "NULL";
            middleTab2.spriteName = string.Empty;
            middleTabLabel2.text = "NULL";
            middleTab3.spriteName = string.Empty;
            middleTabLabel3.text = "NULL";
            middleTab4.spriteName = string.Empty;
            middleTabLabel4.text = "NULL";
            middleTab5.spriteName = string.Empty;
            middleTabLabel5.text = "NULL";
            middleTab6.spriteName = string.Empty;
            middleTabLabel6.text = "NULL";
            middleTab7.spriteName = string.Empty;
            middleTabLabel7.text = "NULL";
        }
        if(curSelectProductScrollView != null)
        {
            curSelectProductScrollView.gameObject.SetActive(false);
        }
        // Clearing the view leaves the middle tab unselected until Progress_MiddleTab sets a new
        // one.
        curSelectProductScrollView = null;
        iCurMiddleIdx = 0;

        Set_CurrentSelectProductIndex(0);
    }


    /// <summary>
    /// Shows the scroll view for iCurMiddleIdx under the current top tab. It first hides every view
    /// and resets all middle tab sprites, then gives the chosen tab its _on sprite and makes its
    /// view current. Indices 1 to 7 follow the key order used in Init_AddTapToDictionary, so index
    /// 4 on the bike tab selects REAR_TIRE.
    /// </summary>
    private void UpdateProductTab()
    {
        if (curShopTab == SHOP_TAB_TYPE.WEAR)
        {
            AllProductFrameOff();

            middleTab1.spriteName = "Shop_wear_helmat icon";
            middleTabLabel1.text = "Helmat";
            middleTab2.spriteName = "Shop_wear_jersey";
            middleTabLabel2.text = "Jersey";
            middleTab3.spriteName = "Shop_wear_pants";
            middleTabLabel3.text = "Pants";
            middleTab4.spriteName = "Shop_wear_glove_pants";
            middleTabLabel4.text = "Glove";
            middleTab5.spriteName = "Shop_wear_pad";
            middleTabLabel5.text = "SafePad";
            middleTab6.spriteName = "Shop_wear_shose";
            middleTabLabel6.text = "Shose";
            middleTab7.spriteName = "Shop_wear_costum";
            middleTabLabel7.text = "Costume";

            //선택된 탭의 테두리 안쪽 색상 변경
            if (iCurMiddleIdx == 1)
            {
                middleTab1.spriteName = "Shop_wear_helmat icon_on";
                curSelectProductScrollView = dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.HELMAT];
            }
            else if (iCurMiddleIdx == 2)
            {
                middleTab2.spriteName = "Shop_wear_jersey_on";
                curSelectProductScrollView = dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.JERSEY];
            }
            else if (iCurMiddleIdx == 3)
            {
                middleTab3.spriteName = "Shop_wear_pants_on";
                curSelectProductScrollView = dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.PANTS];
            }
            else if (iCurMiddleIdx == 4)
            {
                middleTab4.spriteName = "Shop_wear_glove_pants_on";
                curSelectProductScrollView = dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.GLOVE];
            }
            else if (iCurMiddleIdx == 5)
            {
                middleTab5.spriteName = "Shop_wear_pad_on";
                curSelectProductScrollView = dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.SAFE_PAD];
            }
            else if (iCurMiddleIdx == 6)
            {
                middleTab6.spriteName = "Shop_wear_shose_on";
                curSelectProductScrollView = dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.SHOSE];
            }
            else if (iCurMiddleIdx == 7)
            {
                middleTab7.spriteName = "Shop_wear_costum_on";
                curSelectProductScrollView = dicWearTabScroll[SHOP_WEAR_SUBTAB_TYPE.COSTUME];
            }
        }
        else if (curShopTab == SHOP_TAB_TYPE.BIKE)
        {
            AllProductFrameOff();

            middleTab1.spriteName = "Shop_bike_frame icon";
            middleTabLabel1.text = "Frame";
            middleTab2.spriteName = "Shop_bike_fork icon";
            middleTabLabel2.text = "Fork";
            middleTab3.spriteName = "Shop_bike_crank icon";
            middleTabLabel3.text = "Crank";
            middleTab4.spriteName = "Shop_bike_rear tire icon";
            middleTabLabel4.text = "RearTire";
            middleTab5.spriteName = "Shop_bike_front tire icon";
            middleTabLabel5.text = "FrontTire";
            middleTab6.spriteName = "Shop_bike_seat";
            middleTabLabel6.text = "Seat";
            middleTab7.spriteName = "Shop_bike_set";
            middleTabLabel7.text = "BikeSet";

            //선택된 탭의 테두리 안쪽 색상 변경
            if (iCurMiddleIdx == 1)
            {
                middleTab1.spriteName = "Shop_bike_frame icon_on";
                curSelectProductScrollView = dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.FRAME];
            }
            else if (iCurMiddleIdx == 2)
            {
                middleTab2.spriteName = "Shop_bike_fork icon_on";
                curSelectProductScrollView = dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.SUSPERNSION];
            }
            else if (iCurMiddleIdx == 3)
            {
                middleTab3.spriteName = "Shop_bike_crank icon_on";
                curSelectProductScrollView = dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.GEAR];
            }
            else if (iCurMiddleIdx == 4)
            {
                middleTab4.spriteName = "Shop_bike_rear tire icon_on";
                curSelectProductScrollView = dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.REAR_TIRE];
            }
            else if (iCurMiddleIdx == 5)
            {
                middleTab5.spriteName = "Shop_bike_front tire icon_on";
                curSelectProductScrollView = dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.FRONT_TIRE];
            }
            else if (iCurMiddleIdx == 6)
            {
                middleTab6.spriteName = "Shop_bike_seat_on";
                curSelectProductScrollView = dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.SADDLE];
            }
            else if (iCurMiddleIdx == 7)
            {
                middleTab7.spriteName = "Shop_bike_set_on";
                curSelectProductScrollView = dicBikeTabScroll[SHOP_BIKE_SUBTAB_TPYE.BIKESETITEM];
            }
        }
        else if (curShopTab == SHOP_TAB_TYPE.ITEM)
        {
            middleTab1.spriteName = string.Empty;
            middleTabLabel1.text = "NULL";
            middleTab2.spriteName = string.Empty;
            middleTabLabel2.text = "NULL";
            middleTab3.spriteName = string.Empty;
            middleTabLabel3.text = "NULL";
            middleTab4.spriteName = string.Empty;
            middleTabLabel4.text = "NULL";
            middleTab5.spriteName = string.Empty;
            middleTabLabel5.text = "NULL";
            middleTab6.spriteName = string.Empty;
            middleTabLabel6.text = "NULL";
            middleTab7.spriteName = string.Empty;
            middleTabLabel7.text = "NULL";
        }

        // After showing the view, only the first entry the dictionary enumerates is touched,
        // because of the break. An empty list leaves nothing selected and the buy button
        // unchanged.
        if (curSelectProductScrollView != null)
        {
            curSelectProductScrollView.gameObject.SetActive(true);
            ProductList curProductList = curSelectProductScrollView.GetComponent<ProductList>();

            //리스트에서 첫째꺼 강제로 한개 클릭 되도록
            foreach (var item in curProductList.dicProductItem)
            {
                TouchProduct(item.Value.GetShopProductId());
                break;
            }
        }


    }

    /// <summary>
    /// Re-applies the stored selection. It highlights the product at
    /// currentSelectProductLocationIndex, clears the model's item data, runs TouchProduct for the
    /// same product, and then re-equips the character.
    /// </summary>
    public void UpdateProduct()
    {
        if(curSelectProductScrollView == null)
        {
            return;
        }

        if (curShopInvenChar == null)
        {
            return;
        }

        // On mobile, any product interaction moves the selection depth to PRODUCT, which
        // Progress_ItemBuy requires.
        if (TableManager.Check_Platform(PLATFORM.MOBILE))
        {
            if( curSelectTab != SelectShopCategory.PRODUCT)
            {
                curSelectTab = SelectShopCategory.PRODUCT;
            }
        }

        // All highlights in the visible list are cleared first so that only one product is marked
        // as selected.
        NonSelectAllProduct();

        ProductList curProductList = curSelectProductScrollView.GetComponent<ProductList>();
        if (curProductList == null)
        {
            return;
        }

        ItemProduct targetItemProduct = curProductList.Get_ItemProduct(currentSelectProductLocationIndex);
        if(targetItemProduct == null)
        {
            return;
        }

        targetItemProduct.SetSelectedProduct(true);

        curShopInvenChar.Progress_ClearItemData();
        TouchProduct(targetItemProduct.GetShopProductId());
        curShopInvenChar.Progress_CharacterEquip();
    }


    /// <summary>
    /// Selects a product by its dictionary key in the visible list. It highlights the product,
    /// clears the wear and bike items from the shop model, and passes the product's sell item data
    /// id to Progress_PreEquipItem. It then stores the key as the current index and refreshes the
    /// buy button. It returns early with no view, no model, no ProductList or no product under that
    /// key, and in those cases the previous index is kept.
    /// </summary>
    public void TouchProduct(int iProductIdx)
    {
        if (curSelectProductScrollView == null)
        {
            return;
        }

        if(curShopInvenChar == null)
        {
            return;
        }

        if (TableManager.Check_Platform(PLATFORM.MOBILE))
        {
            if (curSelectTab != SelectShopCategory.PRODUCT)
            {
                curSelectTab = SelectShopCategory.PRODUCT;
            }
        }

        NonSelectAllProduct();

        ProductList curProductList = curSelectProductScrollView.GetComponent<ProductList>();
        if (curProductList == null)
        {
            return;
        }

        ItemProduct targetItemProduct = curProductList.Get_ItemProduct(iProductIdx);
        if(targetItemProduct == null)
        {
            return;
        }

        targetItemProduct.SetSelectedProduct(true);

        curShopInvenChar.ReleaseAllWearItem();
        curShopInvenChar.ReleaseAllBikeItem();
        curShopInvenChar.Progress_PreEquipItem(targetItemProduct.Get_SellItemDataID());

        // The index must be stored before UpdateShopBuyBtn, which reads
        // currentSelectProductLocationIndex rather than its argument.
        Set_CurrentSelectProductIndex(iProductIdx);

        UpdateShopBuyBtn(iProductIdx);
    }


    /// <summary>
    /// Sets the buy button from the selected product's sold-out flag. A sold-out product shows the
    /// sold-out label and the disabled sprite, and its button is disabled. Otherwise the normal
    /// sprite and label are shown. The caller must have a view selected and a product at the
    /// current index, otherwise this throws.
    /// </summary>
    private void UpdateShopBuyBtn(int iProductIdx)
    {
        ProductList curProductList = curSelectProductScrollView.GetComponent<ProductList>();

        ItemProduct soldOutItemProudct = curProductList.Get_ItemProduct(currentSelectProductLocationIndex);

        bool bSoldOut = soldOutItemProudct.Check_SoldOut();

        buyBtnSoldOutLabel.gameObject.SetActive(bSoldOut);

        buyBtn.GetComponent<UISprite>().spriteName = bSoldOut ? "BUTTON disable" : "BUTTON_OFF";

        buyBtnLabel.gameObject.SetActive(!bSoldOut);
        buyBtn.enabled = !bSoldOut;
    }


    /// <summary>
    /// Un-highlights every product in the visible list. Progress_MiddleTab calls this before
    /// switching views, so it clears the highlight in the view being left.
    /// </summary>
    private void NonSelectAllProduct()
    {
        if (curSelectProductScrollView == null)
        {
            return;
        }

        ProductList curProductList = curSelectProductScrollView.GetComponent<ProductList>();

        foreach (KeyValuePair<int, ItemProduct> item in curProductList.dicProductItem)
        {
            item.Value.SetSelectedProduct(false);
        }
    }


    /// <summary>
    /// Hides every wear and bike scroll view that is currently active.
    /// </summary>
    private void AllProductFrameOff()
    {
        foreach (var item in dicWearTabScroll)
        {
            if (item.Value.gameObject.activeSelf == true)
            {
                item.Value.gameObject.SetActive(false);
            }
        }

        foreach (var item in dicBikeTabScroll)
        {
            if (item.Value.gameObject.activeSelf == true)
            {
                item.Value.gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Rereads both balances from curDBPack, which Start must have set.
    /// </summary>
    private void UpdateMoney()
    {
        goldLabel.text = curDBPack.Get_FinalGold().ToString();
        cashLabel.text = curDBPack.Get_FinalCash().ToString();
    }


    /// <summary>
    /// Confirm step of buying. While the popup is hidden, it only opens it through
    /// Progress_ViewShopPopup and returns. While the popup is shown, it checks the balance for the
    /// entry's price type and price. On success it spends the money, grants iItemCount copies,
    /// records the purchase, marks the product sold out, refreshes the buy button and closes the
    /// popup. On failure it shows an error popup naming the currency.
    /// </summary>
    public void TouchBuyBtn(int itemLocationIndex)
    {
        ItemProduct selectedItemProduct = curSelectProductScrollView.GetComponent<ProductList>().Get_ItemProduct(itemLocationIndex);
        if (selectedItemProduct == null || selectedItemProduct.Check_SoldOut() == true)
        {
            Debug.LogError("selectedItemProduct == null  selectedItemProduct.GetSoldOut() == true");
            return;
        }

        ItemData selectedDBItem = TableManager.GetInstance().Get_DBItem(selectedItemProduct.Get_SellItemDataID());

        if (selectedDBItem == null)
        {
            Debug.LogError("selectedShopItemData == null   selectedItemProduct.GetSellItemDataID() " + selectedItemProduct.Get_SellItemDataID());
            return;
        }

        // Unlike the item lookup above, this shop entry is not null-checked before its fields are
        // read below.
        ShopItemData selectedShopItemData = TableManager.GetInstance().GetShopItemData(selectedItemProduct.GetSellItemIdx());

        if (shopBuyPopup.gameObject.activeSelf == false)
        {
            Progress_ViewShopPopup();
            return;
        }

        if (curDBPack.Check_EnoughPriceType(selectedShopItemData.priceType, selectedShopItemData.iItemPrice))
        {
            // The price type is cast to TYPE_KEY to pick which currency ItemDB deducts. The labels
            // are refreshed right after so they show the new balance.
            ItemDB.Process_SpendMoneyType((TYPE_KEY)selectedShopItemData.priceType, selectedShopItemData.iItemPrice);
            UpdateMoney();

            // For example, iItemCount 3 with iItemReinforce 5 obtains three items and calls
            // EnchantUp(5) on each new UID. A reinforce value of 1 or lower grants plain items.
            for (int i = 0; i < selectedShopItemData.iItemCount; i++)
            {
                int obtainedUID = ItemDB.Set_ObtainItem(selectedShopItemData.iItemID);
                if(selectedShopItemData.iItemReinforce > 1)
                {
                    curDBPack.ownedItemsContainer[obtainedUID].EnchantUp(selectedShopItemData.iItemReinforce);
                }
            }

            curDBPack.Set_AddPurchasedList(selectedShopItemData);

            // The product is marked sold out before the button refresh, so the button switches to
            // the disabled look at once.
            selectedItemProduct.SetSoldOut(true);

            UpdateShopBuyBtn(itemLocationIndex);

            CloseShopPopup();

            SoundMgr.Instance.myAudio.PlayOneShot(SoundMgr.Instance.buySound);
        }
        else
        {
            // CASH is shown to the player as gem and every other price type as gold.
            string moneyType;
            if (selectedShopItemData.priceType == PRICE_TYPE.CASH)
            {
                moneyType = "gem";
            }
            else
            {
                moneyType = "gold";
            }
            string buyError = string.Format("There is not enough {0} to buy.", moneyType);
            errorPopup.ViewErrorPopup(buyError);
        }
    }

    /// <summary>
    /// Fills and opens the confirmation popup for the current product. It returns without opening
    /// when the product is missing or sold out, or when the item, shop entry, name text or popup
    /// item view is missing. The popup shows the product, up to two attributes, the price type icon
    /// and the price.
    /// </summary>
    public void Progress_ViewShopPopup()
    {
        ItemProduct selectedItemProduct = curSelectProductScrollView.GetComponent<ProductList>().Get_ItemProduct(currentSelectProductLocationIndex);
        if (selectedItemProduct == null || selectedItemProduct.Check_SoldOut() == true)
        {
            return;
        }

        ItemData selectedDBItem = TableManager.GetInstance().Get_DBItem(selectedItemProduct.Get_SellItemDataID());
        if (selectedDBItem == null)
        {
            return;
        }

        ShopItemData selectedShopItemData = TableManager.GetInstance().GetShopItemData(selectedItemProduct.GetSellItemIdx());
        if(selectedShopItemData == null)
        {
            return;
        }

        TextData itemNameText = TableManager.GetInstance().GetTextData(selectedDBItem.itemNameTextID);

        if (itemNameText == null)
        {
            return;
        }

        if (buyPopupItemInfo == null)
        {
            return;
        }

        buyPopupItemInfo.Set_Product(selectedItemProduct.GetSellItemIdx());

        List<UISprite> attributeSprList = new List<UISprite>();
        attributeSprList.Add(buyPopupAttributeImg01);
        attributeSprList.Add(buyPopupAttributeImg02);

        List<UILabel> attributeValList = new List<UILabel>();
        attributeValList.Add(buyPopupAttributeVal01);
        attributeValList.Add(buyPopupAttributeVal02);

        // Both attribute rows are hidden first, so a row whose stat key has no item stays hidden
        // instead of showing the last product's values.
        for (int attributeIdx = 0; attributeIdx < attributeSprList.Count; attributeIdx++)
        {
            attributeSprList[attributeIdx].gameObject.SetActive(false);
            attributeValList[attributeIdx].gameObject.SetActive(false);
        }

        for (int attributeIdx = 0; attributeIdx < attributeSprList.Count; attributeIdx++)
        {
            // Each attribute's statKey is looked up as an item id, and that item's type picks the
            // icon. The item's attributeList needs at least two entries, because both slots are
            // indexed.
            ItemData itemData = TableManager.GetInstance().Get_DBItem(selectedDBItem.attributeList[attributeIdx].statKey);
            if (itemData == null)
            {
                continue;
            }

            attributeSprList[attributeIdx].spriteName = StrSpriteName.Get_SpriteNamToType(itemData.itemType);
            attributeSprList[attributeIdx].gameObject.SetActive(true);

            attributeValList[attributeIdx].text = selectedDBItem.attributeList[attributeIdx].statValue.ToString();
            attributeValList[attributeIdx].gameObject.SetActive(true);
        }

        buyPriceTypeImg.spriteName = StrSpriteName.Get_SpriteNamToType(selectedShopItemData.priceType);
        buyPriceVal.text = selectedShopItemData.iItemPrice.ToString();

        shopBuyPopup.SetBuyPopupType(selectedItemProduct.GetSellItemIdx());

        shopBuyPopup.gameObject.SetActive(true);
    }


    public void CloseShopPopup()
    {
        shopBuyPopup.gameObject.SetActive(false);
    }

    public bool Check_PopupActive()
    {
        // True while either the buy popup or the error popup is visible. PressXBtn uses it to
        // decide between closing popups and leaving the scene.
        return shopBuyPopup.gameObject.activeSelf || errorPopup.gameObject.activeSelf;
    }


    /// <summary>
    /// Handles a middle tab touch. On mobile it sets the depth to PRODUCT_TAB, and elsewhere it
    /// keeps the current depth. It then stores the 1-based tab index and resets the product index
    /// to 0. The old view's highlights are cleared before UpdateProductTab switches views, which
    /// auto-selects the first product of the new view.
    /// </summary>
    private void Progress_MiddleTab(int middleIndex)
    {
        
        curSelectTab = TableManager.Check_Platform(PLATFORM.MOBILE) ? SelectShopCategory.PRODUCT_TAB : curSelectTab;

        //화면에 출력되는 선택된 아이템 스크롤뷰를 클릭된 탭의 인덱스로 바꿈
        //각각 1번부터 시작임.
        iCurMiddleIdx = middleIndex;

        Set_CurrentSelectProductIndex(0);

        //바뀐 탭 먼저 체크하고, 아이템 스크롤 뷰 띄워줌
        NonSelectAllProduct();
        UpdateProductTab();
    }


    /// <summary>
    /// Switches the top tab. It resets the depth to HIGH_TAB and runs UpdateShopCategory, then
    /// always selects middle tab 1 so a product view and product are shown at once.
    /// </summary>
    public void Progress_HighTab(SHOP_TAB_TYPE newTab)
    {
        curSelectTab = SelectShopCategory.HIGH_TAB;
        curShopTab = newTab;
        UpdateShopCategory();

        TouchMiddleTab1();
    }


    public void TouchWearTab()
    {
        Progress_HighTab(SHOP_TAB_TYPE.WEAR);
    }


    public void TouchBikeTab()
    {
        Progress_HighTab(SHOP_TAB_TYPE.BIKE);
    }


    /// <summary>
    /// On the ITEM tab, middle tab 1 maps to no view, so no product is shown.
    /// </summary>
    public void TouchItemTab()
    {
        Progress_HighTab(SHOP_TAB_TYPE.ITEM);
    }


    public void TouchMiddleTab1()
    {
        Progress_MiddleTab(1);
    }


    public void TouchMiddleTab2()
    {
        Progress_MiddleTab(2);
    }


    public void TouchMiddleTab3()
    {
        Progress_MiddleTab(3);
    }


    public void TouchMiddleTab4()
    {
        Progress_MiddleTab(4);
    }


    public void TouchMiddleTab5()
    {
        Progress_MiddleTab(5);
    }


    public void TouchMiddleTab6()
    {
        Progress_MiddleTab(6);
    }


    public void TouchMiddleTab7()
    {
        Progress_MiddleTab(7);
    }

    private void Set_CurrentSelectProductIndex(int index)
    {
        currentSelectProductLocationIndex = index;
    }

    /// <summary>
    /// Scrolls the visible view by the negated input, scaled by frame time and a factor of 2. For
    /// example, an input of 1 at a deltaTime of 0.02 scrolls by -0.04.
    /// </summary>
    public void ScrollCurScrolLDrag(float scrollVal)
    {
        if(curSelectProductScrollView == null)
        {
            return;
        }

        curSelectProductScrollView.Scroll(-scrollVal * Time.deltaTime * 2f);
    }

    /// <summary>
    /// Blocks input with blockPanel, then invokes the method named by the KEY_FADE_OUT key after
    /// fadeInDuration plus showDuration seconds. The name must match a method on this object, such
    /// as FadeOut below.
    /// </summary>
    public void GoHomeScene()
    {
        blockPanel.SetActive(true);
        Invoke(KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_FADE_OUT), fadeInDuration + showDuration);
    }

    /// <summary>
    /// Starts the base class fade with fadeOutDuration and the method name for the
    /// KEY_LOAD_NEXT_SCENE key, which leads to LoadNextScene.
    /// </summary>
    public void FadeOut()
    {
        FadeOut(fadeOutDuration, KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_LOAD_NEXT_SCENE));
    }

    /// <summary>
    /// Loads the scene named by the home-scene key. This destroys the scene object, and OnDestroy
    /// then saves progress.
    /// </summary>
    public void LoadNextScene()
    {
        SceneManager.LoadScene(KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_HOME_SCENE));
    }

    /// <summary>
    /// The back button passes the name GoHomeScene to the base class FadeOut along with
    /// fadeOutDuration.
    /// </summary>
    public void TouchBackBtn()
    {
        FadeOut(fadeOutDuration, "GoHomeScene");
    }


}
