/*
 * Fills one shop entry's labels with localized text and keeps them current: Start subscribes to
 * the localization event and renders once with the current language, and OnDestroy unsubscribes.
 */
using UnityEngine;

public class CashShopItem : MonoBehaviour, ILocalization
{
    [Header("구매할 아이템 라벨")]
    [SerializeField]
    private UILabel purchItemLabel;

    [SerializeField]
    private string purchFormat;
    [SerializeField]
    private int purchSuffixKey;
    [SerializeField]
    private int purchAmount;

    [Header("보너스 라벨")]
    [SerializeField]
    private UILabel bonusLabel;
    [SerializeField]
    private string bonnusFormat;
    [SerializeField]
    private int bonnusAmount;
    [SerializeField]
    private int bonnusSuffixKey;

    void Start()
    {
        DelegateEvent.e_NotifyInfoLocalization += Refresh_LocalText;
        Refresh_LocalText(ItemDB.Get_UserData().Get_Language());
    }

    void OnDestroy()
    {
        DelegateEvent.e_NotifyInfoLocalization -= Refresh_LocalText;
    }

    public void Refresh_LocalText(ELANGUAGE language)
    {
        // purchFormat gets the amount as {0} and the localized suffix as {1}; text and font come
        // from TableManager, not from the language argument.
        purchItemLabel.text = string.Format(purchFormat, purchAmount, TableManager.GetInstance().Get_LocalizationText(purchSuffixKey));
        purchItemLabel.trueTypeFont = TableManager.GetInstance().Get_FontData();
        // Entries without a bonus label stop here; otherwise bonnusFormat gets the text for key
        // 60002313 as {0}, bonnusAmount as {1} and the suffix as {2}.
        if(bonusLabel == null)
        {
            return;
        }

        bonusLabel.text = string.Format(bonnusFormat, TableManager.GetInstance().Get_LocalizationText(60002313), bonnusAmount, TableManager.GetInstance().Get_LocalizationText(bonnusSuffixKey));
        bonusLabel.trueTypeFont = TableManager.GetInstance().Get_FontData();
    }
}
