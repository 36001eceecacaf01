using System;
using TABLE;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Popup for this month's event product. It also receives the Unity IAP callbacks, so purchases
/// started here report back to this component.
/// </summary>
public class MonthPopup : MonoBehaviour, IStoreListener {

    #region Purchaseing Variables
    IStoreController storeController;
    IExtensionProvider extensionProvider;
    #endregion

    #region Month Popup Variables // 월간이벤트 팝업 관리

    [Header("월간 팝업 설정")]
    [SerializeField] LocalizeLabel monthTitleLabel; // 이벤트 상품명

    [Header("구매정보 라벨")]
    [SerializeField] UILabel   gemLabel;    // 젬  라벨
    [SerializeField] UILabel goldLabel;     // 골드 라벨

    [Header("랜덤박스 필드")]
    [SerializeField] UISprite boxSprite; // 박스 스프라이트
    [SerializeField] UILabel   boxLabel; // 박스 라벨

    [Header("보이지 않기 토글")]
    [SerializeField] UIToggle dontShowToggle;   // 일정기간 팝업 보지 않기

    /// <summary>
    /// Indexed by DateTime.Now.Month - 1, so it must hold exactly 12 entries with January at index
    /// 0. Every entry sells the same store product "month1"; only the reward differs. Odd months
    /// give 100 gems, 50000 gold and one box 10800005; even months give 150 gems, 30000 gold and
    /// two boxes 10800004.
    /// </summary>
    public MonthEvent[] monthEvents = new MonthEvent[]
    {
        new MonthEvent("month1", 60002220, 100, 50000, 10800005, 1),  // 1월달 이벤트
        new MonthEvent("month1", 60002221, 150, 30000, 10800004, 2),  // 2월달 이벤트
        new MonthEvent("month1", 60002222, 100, 50000, 10800005, 1),  // 3월달 이벤트
        new MonthEvent("month1", 60002223, 150, 30000, 10800004, 2),  // 4월달 이벤트
        new MonthEvent("month1", 60002224, 100, 50000, 10800005, 1),  // 5월달 이벤트
        new MonthEvent("month1", 60002225, 150, 30000, 10800004, 2),  // 6월달 이벤트
        new MonthEvent("month1", 60002226, 100, 50000, 10800005, 1),  // 7월달 이벤트
        new MonthEvent("month1", 60002227, 150, 30000, 10800004, 2),  // 8월달 이벤트
        new MonthEvent("month1", 60002228, 100, 50000, 10800005, 1),  // 9월달 이벤트
        new MonthEvent("month1", 60002229, 150, 30000, 10800004, 2),  // 10월달 이벤트
        new MonthEvent("month1", 60002230, 100, 50000, 10800005, 1),  // 11월달 이벤트
        new MonthEvent("month1", 60002231, 150, 30000, 10800004, 2),  // 12월달 이벤트
    };
    [SerializeField] PurchedPopup purchedPopup; // 구매 성공 팝업

    CharacterDB charDB;
    #endregion

    #region Month Popup Methods
    // 구매 정보 팝업 데이터 표시
    public void Init_MonthEvent()
    {
        // 캐릭터 데이터
        charDB = ItemDB.Get_CharacterDB();

        // 로컬 텍스트 키
        monthTitleLabel.TextKey = monthEvents[DateTime.Now.Month - 1].localKey;

        // 상품 정보 텍스트
        int   gemCount = monthEvents[DateTime.Now.Month - 1].gemCount;
        int  goldCount = monthEvents[DateTime.Now.Month - 1].goldCount;
        // boxKey serves as a localization key here and as the sprite lookup key below, so both
        // tables need an entry for it.
        string boxName = TableManager.GetInstance().Get_LocalizationText(monthEvents[DateTime.Now.Month - 1].boxKey);
        int  boxAmount = monthEvents[DateTime.Now.Month - 1].boxAmount;

        // January example: "100 GEM", "50000 GOLD", "<box name> x1". The number format has no
        // thousands separator.
        gemLabel. text = string.Format("{0} GEM", gemCount);
        goldLabel.text = string.Format("{0} GOLD", goldCount);
        boxLabel. text = string.Format("{0} x{1}", boxName, boxAmount);

        // 일정 기간 팝업을 보지 않기 토글 설정
        dontShowToggle.Set(!charDB.Check_MontEventShowDay(), true);

        // 박스 닉네임 스프라이트
        boxSprite.spriteName = TableManager.Get_BoxSprite(monthEvents[DateTime.Now.Month - 1].boxKey);

        // 구매 관련 초기화
        Init_Purchasing();

        // 게임 오브젝트 보여주기
        gameObject.SetActive(true);
    }

    // 구매 모듈 초기화
#pragma warning disable CS0612
    public void Init_Purchasing()
    {
        // 이미 콜백이 정상적으로 호출되었다면, 
        // 초기화 작업을 수행하지 않음.
        if (Check_Initialized())
            return;

        // 두 구매 모듈을 포함한 모든 모듈을 Instance()를 통해 취득.
        var module = StandardPurchasingModule.Instance();

        // Configuration Build 생성.
        var builder = ConfigurationBuilder.Instance(module);

        // Product ID 등록 및 초기화
        Init_Product(builder);
    }

    // IAP Product 설정
    void Init_Product(ConfigurationBuilder builder)
    {
        //젬40개
        builder.AddProduct("gem40", ProductType.Consumable, new IDs
        {
            {"gem40", GooglePlay.Name},
            {"DM_Gem40", AppleAppStore.Name}
            // storeSpecificId값으로 iOS App Store 및 Mac App Store에 할당하는 것.
        });

        //젬120개
        builder.AddProduct("gem120", ProductType.Consumable, new IDs
        {
            {"gem120", GooglePlay.Name},
            {"DM_Gem120", AppleAppStore.Name}
            // storeSpecificId값으로 iOS App Store 및 Mac App Store에 할당하는 것.
        });

        //젬280개
        builder.AddProduct("gem280", ProductType.Consumable, new IDs
        {
            {"gem280", GooglePlay.Name},
            {"DM_Gem280", AppleAppStore.Name}
            // storeSpecificId값으로 iOS App Store 및 Mac App Store에 할당하는 것.
        });

        //젬640개
        builder.AddProduct("gem640", ProductType.Consumable, new IDs
        {
            {"gem640", GooglePlay.Name},
            {"DM_Gem640", AppleAppStore.Name}
            // storeSpecificId값으로 iOS App Store 및 Mac App Store에 할당하는 것.
        });

        //젬1800개
        builder.AddProduct("gem1800", ProductType.Consumable, new IDs
        {
            {"gem1800", GooglePlay.Name},
            {"DM_Gem1800", AppleAppStore.Name}
            // storeSpecificId값으로 iOS App Store 및 Mac App Store에 할당하는 것.
        });

        // 메달구매
        builder.AddProduct("month1", ProductType.Consumable, new IDs
        {
            {"month1", GooglePlay.Name},
            {"DM_Month", AppleAppStore.Name}
        });

        // 일괄 등록된 상품 목록을 관리자를 전달하며 초기화 시도.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Check_Initialized needs both of these to be set. Until this callback runs, Progress_Buy does
    /// nothing and each Init_Purchasing call starts initialization again.
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // 반환 되는 두 변수는 나중에 구매를 진행할 때 메소드로 인자를 다시 넣어주어야 하며,
        // 넣어 줄 때는 반드시 두 변수가 'set'하고자 하는 값이어야 합니다.
        this.storeController = controller;
        this.extensionProvider = extensions;
    }

    /// <summary>
    /// The controller stays null after a failure, so the next Init_MonthEvent tries initialization
    /// again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // 초기화 실패를 반환시 팝업 닫기
        gameObject.SetActive(false);
    }

    // 처리 결과가 "Purchase"일 때 호출되는 콜백(파라미터 : [구매 완료된 메시지])
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // args에는 "구매 완료된 메시지"가 포함되어 있습니다.
        // 이를 ID별로 조건문으로 분기하여 각 Consumable에 데이터 입력 작업 및 기타 작업을 합니다.
        switch(args.purchasedProduct.definition.id) {
            // The reward is read from the month when the purchase is processed, not the month when
            // it was started. A purchase completed after a month boundary grants the new month's
            // contents.
            case "month1":
                MonthEvent monthEvent = monthEvents[DateTime.Now.Month - 1];
                // Items are granted before the result popup is shown.
                monthEvent.Progress_ObtainEventItem();
                purchedPopup.Init_MonthPurced(monthEvent.gemCount, monthEvent.goldCount, monthEvent.boxKey, monthEvent.boxAmount);
                break;
        }

        // 이 메소드의 반환 형식은 PurchaseProcessingResult 입니다.
        // 수행이 완료된 다음, PurchaseProcessingResult.Complete를 반환하여
        // 콜백 처리가 완료되었음을 알립니다.
        // PurchaseProcessingResult.Pending은 상황에 따라 데이터 작업이 실패했을 경우 호출하여
        // 이후 복구 작업을 하게 끔 할 수 있습니다.

        Button_Close();
        // Complete is returned for every product id, including the gem products this switch does
        // not handle. The store then treats each such transaction as finished.
        return PurchaseProcessingResult.Complete;
    }

    // 해당 상품의 구매가 실패한 경우 호출되는 콜백(Not Found, Offline, etc...)
    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
    }

    /// <summary>
    /// Returns silently when the store is not initialized or the product is unknown or unavailable.
    /// The result arrives later through ProcessPurchase or OnPurchaseFailed.
    /// </summary>
    void Progress_Buy(string productID) {
        // 구매 절차 시작.

        // Configuration Builder 초기화 상태 확인
        if (Check_Initialized())
        {
            // ProductID로 상품 리스트에서 해당 상품을 찾음.
            Product product = storeController.products.WithID(productID);

            // 못 찾았다면 유효하지 않은 리스트이므로 구매과정 중단.
            if (product == null || !product.availableToPurchase)
                return;

            // 찾았다면 구매 절차 시작.
            storeController.InitiatePurchase(product);
        }
    }
    /// <summary>
    /// Both references come from OnInitialized. If either is null, the store is treated as not
    /// initialized.
    /// </summary>
    bool Check_Initialized()
    {
        return (storeController != null && extensionProvider != null);
    }


    // 종료 버튼
    public void Button_Close()
    {
        // ProcessPurchase calls this even when the popup is already hidden. This guard skips the
        // click sound in that case.
        if (!gameObject.activeSelf)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        gameObject.SetActive(false);
    }

    // 구매 버튼
    public void Button_RequestPurch()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        // 월간 상품 구매 요청
        Progress_Buy(monthEvents[DateTime.Now.Month - 1].key);
    }

    // 하루 넘어가기 전까지 보지 않기 버튼
    public void Button_DontShowDay()
    {
        // Passes the toggle's current state. That state was set in Init_MonthEvent from
        // Check_MontEventShowDay.
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        // 팝업 닫으며 다음날 전까지 보여주지 않기 체크
        charDB.Progress_MonthEvetDontShowNextDay(dontShowToggle.value);
    }
    #endregion
}

/// <summary>
/// 월간 이벤트 데이터
/// </summary>
public class MonthEvent {
    /// <summary>
    /// Immutable reward data for one month. It is read both when the popup is shown and when a
    /// purchase is processed.
    /// </summary>
    public readonly string  key; // 상품 ID
    /// <summary>
    /// Used as the popup title key and also passed along with every mailed box.
    /// </summary>
    public readonly int localKey; // 상품 닉네임
    public readonly int   gemCount; // 젬 개수
    public readonly int  goldCount; // 골드 개수
    public readonly int    boxKey; // 박스 벨류 키
    public readonly int boxAmount; // 박스 개수

    public MonthEvent(string tKey, int tLocal, int tGem, int tGold, int tBoxKey, int tBoxAmount) {
        key = tKey;
        localKey = tLocal;
        gemCount = tGem;
        goldCount = tGold;
        boxKey = tBoxKey;
        boxAmount = tBoxAmount;
    }


    /// <summary>
    /// Gold and gems are credited directly, and each box goes out as a separate mail. An even month
    /// with boxAmount 2 sends two mails; a boxAmount of 0 or less sends none.
    /// </summary>
    public void Progress_ObtainEventItem()
    {
        // 재화를 엔트리에 넣어줌
        ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_CASH, gemCount, false);
        ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_GOLD, goldCount, false);

        // 꾸러미 BOX를 메일로 보냄
        for(int i = 0; i < boxAmount; i++) {
            ItemDB.Progress_ObtainMail(boxKey, localKey);
        }

        // 월간 이벤트 구매를 했는지를 저장.
        ItemDB.Get_CharacterDB().Progress_MonthPurched();
    }
}
