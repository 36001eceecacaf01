/*
 * Result popup shown after a shop purchase, with three layouts: a currency sprite with an amount,
 * a random box with its localized name, or a monthly bundle of gems, gold and a box. Each Init
 * method hides the other layouts, fills its labels with TableManager's localized text and font,
 * then activates the popup, so the last call decides what is shown.
 */
using UnityEngine;

public class PurchedPopup : MonoBehaviour
{
    [Header("재화 필드")]
    [SerializeField]
    private UISprite purchItem;
    [SerializeField]
    private UILabel purchAmountLabel;

    [Header("박스 구매 필드")]
    [SerializeField]
    private UISprite boxPurchItem;
    [SerializeField]
    private UILabel boxPurchLabel;

    [Header("월간 필드")]
    [SerializeField]
    private GameObject monthObj;
    [SerializeField]
    private UISprite monthGemSprite;
    [SerializeField]
    private UISprite monthGoldSprite;
    [SerializeField]
    private UISprite monthBoxSprite;
    [SerializeField]
    private UILabel monthGemLabel;
    [SerializeField]
    private UILabel monthGoldLabel;
    [SerializeField]
    private UILabel monthBoxLabel;

    public void Init_GemPurched(string gemSprite, int amount)
    {
        monthObj.SetActive(false);
        boxPurchItem.gameObject.SetActive(false);
        purchItem.spriteName = gemSprite;
        // Amount first, then the text for key 10222222; the font is reassigned on every call so it
        // follows TableManager's current font.
        purchAmountLabel.text = string.Format("{0} {1}", amount, TableManager.GetInstance().Get_LocalizationText(10222222));
        purchAmountLabel.trueTypeFont = TableManager.GetInstance().Get_FontData();
        purchItem.gameObject.SetActive(true);
        this.gameObject.SetActive(true);
    }

    public void Init_GoldPurched(GoldProduct goldProduct)
    {
        monthObj.SetActive(false);
        boxPurchItem.gameObject.SetActive(false);
        purchItem.spriteName = goldProduct.spriteName;
        // Same pattern with the gold amount and key 10111111.
        purchAmountLabel.text = string.Format("{0} {1}", goldProduct.goldObtain, TableManager.GetInstance().Get_LocalizationText(10111111));
        purchAmountLabel.trueTypeFont = TableManager.GetInstance().Get_FontData();
        purchItem.gameObject.SetActive(true);
        this.gameObject.SetActive(true);
    }

    public void Init_BoxPurched(BoxProduct boxProduct)
    {
        monthObj.SetActive(false);
        purchItem.gameObject.SetActive(false);
        boxPurchItem.spriteName = boxProduct.boxSprite;
        // The box ID doubles as the localization key for the box's name.
        boxPurchLabel.text = string.Format("{0}", TableManager.GetInstance().Get_LocalizationText(boxProduct.boxID));
        boxPurchLabel.trueTypeFont = TableManager.GetInstance().Get_FontData();
        boxPurchItem.gameObject.SetActive(true);
        this.gameObject.SetActive(true);
    }

    public void Init_MonthPurced(int gemAmount, int goldAmount, int boxKey, int moxAmount)
    {
        boxPurchItem.gameObject.SetActive(false);
        purchItem.gameObject.SetActive(false);

        // One font lookup is shared by all three month labels.
        UnityEngine.Font fontData = TableManager.GetInstance().Get_FontData();
        monthGemLabel.text = string.Format("{0} {1}", gemAmount, TableManager.GetInstance().Get_LocalizationText(10222222));
        monthGemLabel.trueTypeFont = fontData;
        monthGoldLabel.text = string.Format("{0} {1}", goldAmount, TableManager.GetInstance().Get_LocalizationText(10111111));
        monthGoldLabel.trueTypeFont = fontData;
        monthBoxSprite.spriteName = TableManager.Get_BoxSprite(boxKey);
        // Counts above 1 add a multiplier, so 3 boxes shows "name x3"; a count of 1 or less shows
        // only the name.
        if(moxAmount > 1)
        {
            monthBoxLabel.text = string.Format("{0} x{1}", TableManager.GetInstance().Get_LocalizationText(boxKey), moxAmount);
        }
        else
        {
            monthBoxLabel.text = string.Format("{0}", TableManager.GetInstance().Get_LocalizationText(boxKey));
        }
        monthBoxLabel.trueTypeFont = fontData;
        monthObj.SetActive(true);
        this.gameObject.SetActive(true);
    }

    public void Button_Close()
    {
        // Guarded so closing an already hidden popup plays no click sound; CashShopPopup.Start
        // calls this to hide it at startup.
        if (this.gameObject.activeSelf)
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
            this.gameObject.SetActive(false);
        }
    }
}
