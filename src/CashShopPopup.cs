/*
 * Runs the shop with gem, gold and box tabs: real-money gem purchases through Unity IAP,
 * gem-priced gold and box purchases through ItemDB, and a free box earned by a rewarded ad on a
 * timer. Start registers the store products; OnInitialized stores the controller, after which
 * Progress_Buy can start a purchase whose result arrives in ProcessPurchase. Gold and box prices
 * come from CashPurchPopup's static arrays, indexed by the clicked object's name. isPurch records
 * whether anything was bought or rewarded since Init_CashShop opened the shop; closing without one
 * shows a non-rewarded ad.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class CashShopPopup : MonoBehaviour, IStoreListener
{
    //상점 아이템을 다루는 인터페이스
    IStoreController storeController;
    //현재 사용중인 플랫폼을 다루는 인터페이스
    IExtensionProvider extensionProvider;

    #region 팝업 아이템 리스싱
    [Header("팝업 중단 토글")]
    [SerializeField]
    private UIToggle gemToggle;
    [SerializeField]
    private UIToggle goldToggle;
    [SerializeField]
    private UIToggle boxToggle;

    [Header("구매 아이템 리스트 패널")]
    [SerializeField]
    private GameObject goldPanel;
    [SerializeField]
    private GameObject gemPanel;
    [SerializeField]
    private GameObject boxPanel;

    [Header("막기 패널")]
    [SerializeField]
    private List<GameObject> goldDisablePanel = new List<GameObject>();
    /// <summary>
    /// One overlay per box slot, in the same order as CashPurchPopup.boxProducts.
    /// </summary>
    [SerializeField]
    private List<GameObject> boxDisablePanel = new List<GameObject>();

    [Header("결제 확인 패널")]
    [SerializeField]
    private PurchedPopup purchedPopup;

    [Header("광고 박스 정보 필드")]
    [SerializeField]
    private GameObject newBox;
    [SerializeField]
    private GameObject newAdBox;
    [SerializeField]
    private UILabel timerLabel;
    [SerializeField]
    private GameObject adSpriteObj;

    [Header("네트워크 로딩 패널")]
    [SerializeField]
    private GameObject loadingPanel;

    /// <summary>
    /// Set in Init_CashShop and read every frame by Update and by the ad reward handlers.
    /// </summary>
    private CharacterDB charDB;

    //구매되었는지 여부
    private bool isPurch = true;
    #endregion

    void Start()
    {
        purchedPopup.Button_Close();
        // Store setup runs only while no controller has arrived; Init_Purchasing also returns
        // early once initialized.
        if (storeController == null)
        {
            Init_Purchasing();
        }
    }

    private void Update()
    {
        // The loading panel stays up until OnInitialized has delivered both store interfaces.
        if (Check_Initialized())
        {
            loadingPanel.SetActive(false);
        }
        // When Check_FreeBoxTimer returns true, the ad icon and both new-box markers show and the
        // countdown label hides; when false, the label shows Get_FreeBoxTimer's text, refreshed
        // each frame.
        timerLabel.gameObject.SetActive(!charDB.Check_FreeBoxTimer());
        adSpriteObj.SetActive(charDB.Check_FreeBoxTimer());
        if (!charDB.Check_FreeBoxTimer())
        {
            timerLabel.text = charDB.Get_FreeBoxTimer();
        }

        newBox.SetActive(charDB.Check_FreeBoxTimer());
        newAdBox.SetActive(charDB.Check_FreeBoxTimer());
    }

    public void Init_CashShop(int tabIndex)
    {
        // Opening is refused while the home scene reports a screen lock; with no HomeScene
        // instance the shop opens without that check.
        if(HomeScene.Instance != null)
        {
            if (HomeScene.Instance.Check_ScreenLock())
            {
                return;
            }
        }
        this.gameObject.SetActive(true);
        // Clearing isPurch means a close with no purchase or ad reward will trigger the
        // non-rewarded ad in Button_ClosePopup.
        isPurch = false;
        // Tab 1 is gold, 2 gems, 3 boxes; any other value only shows the popup with whichever
        // panels were last active.
        switch (tabIndex)
        {
            case 1:
                Button_Gold();
                break;
            case 2:
                Button_Gem();
                break;
            case 3:
                Button_Box();
                break;
        }

        charDB = ItemDB.Get_CharacterDB();
    }

    #region 인터페이스 구현
    /// <summary>
    /// 구매될 상품이 준비되었는지 확인
    /// </summary>
    /// <returns></returns>
    private bool Check_Initialized()
    {
        // Both interfaces are set together in OnInitialized, so either being null means the store
        // is not ready.
        return storeController != null && extensionProvider != null;
    }

    /// <summary>
    /// 구매할 제품을 설정하고 플랫폼에 고유한 상품들을 등록
    /// </summary>
    public void Init_Purchasing()
    {
        if (Check_Initialized())
        {
            return;
        }
        StandardPurchasingModule module = StandardPurchasingModule.Instance();

        ConfigurationBuilder builder = ConfigurationBuilder.Instance(module);
        Init_Product(builder);
    }

    /// <summary>
    /// 플랫폼별 개별 상품 등록
    /// </summary>
    /// <param name="builder"></param>
    private void Init_Product(ConfigurationBuilder builder)
    {
        // Each product has a shared ID plus store-specific IDs for Google Play and the Apple App
        // Store, registered as consumables so they can be bought repeatedly.
        builder.AddProduct("gem40",
            ProductType.Consumable,
            new IDs
            {
                {"gem40", GooglePlay.Name },
                {"DM_Gem40",AppleAppStore.Name }
            });
        builder.AddProduct("gem120",
            ProductType.Consumable,
            new IDs
            {
                {"gem120", GooglePlay.Name },
                {"DM_Gem120",AppleAppStore.Name }
            });
        builder.AddProduct("gem280",
            ProductType.Consumable,
            new IDs
            {
                {"gem280", GooglePlay.Name },
                {"DM_Gem280",AppleAppStore.Name }
            });
        builder.AddProduct("gem640",
            ProductType.Consumable,
            new IDs
            {
                {"gem640", GooglePlay.Name },
                {"DM_Gem640",AppleAppStore.Name }
            });
        builder.AddProduct("gem1800",
            ProductType.Consumable,
            new IDs
            {
                {"gem1800", GooglePlay.Name },
                {"DM_Gem1800",AppleAppStore.Name }
            });
        builder.AddProduct("month1",
            ProductType.Consumable,
            new IDs
            {
                {"month1", GooglePlay.Name },
                {"DM_Month",AppleAppStore.Name }
            });

        // Initialization is asynchronous: the outcome comes back through OnInitialized or
        // OnInitializeFailed, and until success Progress_Buy does nothing.
        UnityPurchasing.Initialize(this, builder);
    }
    #endregion

    public void Refresh_BoxPanel()
    {
        // The loop starts at 1, so slot 0, the ad box, gets no affordability overlay here; each
        // other slot's overlay shows when ItemDB reports too little of its currency.
        for (int i = 1; i < boxDisablePanel.Count; i++)
        {
            bool isEnough = ItemDB.Check_EnoughMoneyType(CashPurchPopup.boxProducts[i].costType, CashPurchPopup.boxProducts[i].cost);
            boxDisablePanel[i].SetActive(!isEnough);
        }
    }

    public void Refresh_GoldPanel()
    {
        // Slot i of the overlays matches slot i of goldProudcts; with 120 gems, for example, the
        // 10, 50 and 100 gem bundles are open and the 200 and 500 ones blocked.
        for (int i = 0; i < goldDisablePanel.Count; i++)
        {
            bool isEnough = ItemDB.Check_EnoughMoneyType(TYPE_KEY.RESOURCE_CASH, CashPurchPopup.goldProudcts[i].gemCost);
            goldDisablePanel[i].SetActive(!isEnough);
        }
    }

    /// <summary>
    /// 구매 과정 실행
    /// </summary>
    /// <param name="productID"></param>
    private void Progress_Buy(string productID)
    {
        // Does nothing if the store is not ready, the ID is unknown or the product is unavailable;
        // otherwise the result arrives later in ProcessPurchase or OnPurchaseFailed.
        if (Check_Initialized())
        {
            //받게될 제품을 받음
            Product product = storeController.products.WithID(productID);
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(3);
                storeController.InitiatePurchase(product);
            }
        }
    }

    /// <summary>
    /// 상점 초기화 실패시 실행
    /// </summary>
    /// <param name="error"></param>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    /// <summary>
    /// 구매가 진행되어 확인되는 순간
    /// </summary>
    /// <param name="args"></param>
    /// <returns></returns>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Grants gems by product ID and shows the result popup; "gem280", for example, adds 280
        // cash and shows image_gem_3.
        switch (args.purchasedProduct.definition.id)
        {
            case "gem40":
                ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_CASH, 40, false);
                purchedPopup.Init_GemPurched("image_gem_1", 40);
                break;
            case "gem120":
                ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_CASH, 120, false);
                purchedPopup.Init_GemPurched("image_gem_2", 120);
                break;
            case "gem280":
                ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_CASH, 280, false);
                purchedPopup.Init_GemPurched("image_gem_3", 280);
                break;
            case "gem640":
                ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_CASH, 640, false);
                purchedPopup.Init_GemPurched("image_gem_4", 640);
                break;
            case "gem1800":
                ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_CASH, 1800, false);
                purchedPopup.Init_GemPurched("image_gem_5", 1800);
                break;
        }

        // Complete tells Unity IAP the purchase is consumed; isPurch is set so closing the shop
        // will not show the non-rewarded ad.
        isPurch = true;
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// 구매 실패시 실행
    /// </summary>
    /// <param name="i"></param>
    /// <param name="p"></param>
    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        //구매할 스토어의 인터렉션 생성
        storeController = controller;
        extensionProvider = extensions;
    }

    /// <summary>
    /// 골드 재화 구매.
    /// </summary>
    /// <param name="goldProduct"></param>
    public void Progress_GoldPurch(GoldProduct goldProduct)
    {
        // Same spend-then-grant sequence as CashPurchPopup.Button_GoldPurch, but it refreshes this
        // shop's own panel and has no popup to close.
        if (ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_CASH, goldProduct.gemCost))
        {
            ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_GOLD, goldProduct.goldObtain, false);
            Refresh_GoldPanel();
            Set_Purch();
        }
    }

    /// <summary>
    /// 상자 재화 구매.
    /// </summary>
    /// <param name="boxProduct"></param>
    public void Progress_BoxPurch(BoxProduct boxProduct)
    {
        //광고박스는 구입비용 파싱 없음.
        if (boxProduct.costType == TYPE_KEY.COST_AD)
        {
            // Ad boxes are granted with no spending; priced boxes are paid for and then sent by
            // mail.
            ItemDB.Process_ObtainRandomBox(boxProduct.boxID);
            Refresh_BoxPanel();
            Set_Purch();

            return;
        }
        else if (ItemDB.Process_SpendMoneyType(boxProduct.costType, boxProduct.cost))
        {
            ItemDB.Get_CharacterDB().Progress_ObtainMail(boxProduct.boxID, 60002311);
            Refresh_BoxPanel();
            Set_Purch();
        }
    }

    /// <summary>
    /// 팝업창을 닫을때 보상을 지급하기 위한 판정.
    /// </summary>
    public void Set_Purch()
    {
        // isPurch goes back to false only in Init_CashShop.
        isPurch = true;
    }

    #region 버튼 처리부
    /// <summary>
    /// 젬 구매창 열기.
    /// </summary>
    public void Button_Gem()
    {
        gemPanel.SetActive(true);
        goldPanel.SetActive(false);
        boxPanel.SetActive(false);
        // Start is invoked explicitly before Set, so the toggle runs its setup even if Unity has
        // not yet called Start on it.
        gemToggle.Start();
        gemToggle.Set(true, false);
    }

    /// <summary>
    /// 골드 구매창 열기.
    /// </summary>
    public void Button_Gold()
    {
        gemPanel.SetActive(false);
        goldPanel.SetActive(true);
        boxPanel.SetActive(false);
        goldToggle.Start();
        goldToggle.Set(true, false);
        // Gold and box tabs recompute their overlays on each opening, since balances may have
        // changed; the gem tab has none.
        Refresh_GoldPanel();
    }

    /// <summary>
    /// 박스 구매창 열기.
    /// </summary>
    public void Button_Box()
    {
        goldPanel.SetActive(false);
        gemPanel.SetActive(false);
        boxPanel.SetActive(true);
        boxToggle.Start();
        boxToggle.Set(true, false);
        Refresh_BoxPanel();
    }

    /// <summary>
    /// 박스 구매 요청
    /// </summary>
    /// <param name="objKey"></param>
    public void Button_RequestBoxPurch(GameObject objKey)
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        // The clicked object's name must be a decimal slot index into boxProducts; "2", for
        // example, selects the ITEM_RANDOMBOX_GOLD entry at cost 50, and a non-numeric name makes
        // int.Parse throw.
        string itemName = objKey.name;
        Debug.Log("랜덤박스 구매처리 필요");
        BoxProduct bp = CashPurchPopup.boxProducts[int.Parse(itemName)];
        // The result popup is filled before Progress_BoxPurch runs; this affordability check is
        // what guards both.
        if (ItemDB.Check_EnoughMoneyType(bp.costType, bp.cost))
        {
            purchedPopup.Init_BoxPurched(CashPurchPopup.boxProducts[int.Parse(itemName)]);
            Progress_BoxPurch(CashPurchPopup.boxProducts[int.Parse(itemName)]);
        }
    }

    /// <summary>
    /// 골드 구매 요청
    /// </summary>
    /// <param name="objKey"></param>
    public void Button_GoldPurch(GameObject objKey)
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        string itemName = objKey.name;

        // Same name-as-index rule applied to goldProudcts; "4" costs 500 gems for 450000 gold.
        if (ItemDB.Check_EnoughMoneyType(TYPE_KEY.RESOURCE_CASH, CashPurchPopup.goldProudcts[int.Parse(itemName)].gemCost))
        {
            purchedPopup.Init_GoldPurched(CashPurchPopup.goldProudcts[int.Parse(itemName)]);
            Progress_GoldPurch(CashPurchPopup.goldProudcts[int.Parse(itemName)]);
        }
    }

    /// <summary>
    /// 젬 구매 요청
    /// </summary>
    /// <param name="objKey"></param>
    public void Button_RequestPurch(GameObject objKey)
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        // Here the object name is used as the store product ID, such as "gem120", not as an index.
        Progress_Buy(objKey.name);
    }

    /// <summary>
    /// 무료박스 광고
    /// </summary>
    public void Button_AdBoxPurch()
    {
        #region 유니티 광고 가져오기
        // Progress_ShowResult receives the ad's outcome and grants the free box only when it
        // finished.
        ShowOptions options = new ShowOptions();
        options.resultCallback = Progress_ShowResult;

        UnityAdsHelper.Instance.Progress_ShowRewardedAd(options);
        #endregion
    }
    #endregion

    /// <summary>
    /// 민트 상점 이탈
    /// </summary>
    public void Button_ClosePopup()
    {
        // While the result popup is open, closing only dismisses it and the shop stays open.
        if (purchedPopup.gameObject.activeSelf)
        {
            purchedPopup.Button_Close();
        }
        else
        {
            if (HomeScene.Instance != null)
            {
                HomeScene.Instance.ScreenLock = false;
            }
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
            this.gameObject.SetActive(false);

            // A session that ended with no purchase or reward shows one non-rewarded ad; isPurch
            // is then set so it does not repeat until the shop is opened again.
            if (!isPurch)
            {
                UnityAdsHelper.Instance.Progress_ShowNoneRewardAd();
                isPurch = true;
            }
        }
    }

    #region AD Mob 보상 부
    /// <summary>
    /// 광고 성공시? 처리.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RewardBasedVideo_OnAdRewarded(object sender, Reward e)
    {
        // Gives the same reward as a finished Unity ad in Progress_ShowResult.
        Debug.Log("광고 성공.");
        //무료 박스들 중에서 하나를 획득
        purchedPopup.Init_BoxPurched(CashPurchPopup.boxProducts[0]);
        charDB.Progress_ObtainFreeBox();
        Set_Purch();
    }
    #endregion

    private void Progress_ShowResult(ShowResult result)
    {
        // Only Finished shows boxProducts[0] in the result popup, calls Progress_ObtainFreeBox and
        // marks a purchase; Skipped and Failed are only logged.
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("광고 성공.");
                //무료 박스들 중에서 하나를 획득
                purchedPopup.Init_BoxPurched(CashPurchPopup.boxProducts[0]);
                charDB.Progress_ObtainFreeBox();
                Set_Purch();
                break;
            case ShowResult.Skipped:
                Debug.Log("광고 스킵.");
                break;
            case ShowResult.Failed:
                Debug.LogError("광고 실패.");
                break;
        }
    }
}
