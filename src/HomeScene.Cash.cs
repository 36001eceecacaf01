using UnityEngine;

/// <summary>
/// The home screen's cash shop: gems for money, gold and boxes for gems, the ad's free box. (The
/// monthly offer popup opens from HomeScene.Profile's Init_MonthEvent.)
/// </summary>
public partial class HomeScene
{
    [Header("캐쉬샵")]
    [SerializeField] private CashShopPopup cashShopPopup;

    // 캐쉬샵을 보석 탭으로 열기 (닫기 버튼이 화면 잠금을 푼다)
    partial void Show_CashShopGem()
    {
        cashShopPopup.Init_CashShop(2);
        if (cashShopPopup.gameObject.activeSelf)
        {
            ScreenLock = true;
        }
    }
}
