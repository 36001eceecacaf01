using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class CashShopTests : GameTest
{
    [Fact]
    public void AGemPackIsUnpaidUntilTheStoreCompletesItThenItsGemsAreGrantedAndSaved()
    {
        // 홈 화면에서 보석 부족 팝업의 "상점으로" 로 캐쉬샵을 연다
        HomeScene home = Open<HomeScene>("HomeScene");
        home.Button_ShortGem();
        EngineLoop.Step();
        CashShopPopup shop = Field<CashShopPopup>(home, "cashShopPopup");
        CharacterDB db = ItemDB.Get_CharacterDB();
        PurchedPopup purched = Field<PurchedPopup>(shop, "purchedPopup");
        Assert.True(Field<GameObject>(shop, "gemPanel").activeSelf);

        // The store answers unpaid: no gems, no purchase popup.
        shop.Button_RequestPurch(Field<GameObject>(shop, "gemPanel").transform.Find("gem120").gameObject);
        EngineLoop.Step();
        Assert.Equal(0, db.Get_FinalCash());
        Assert.False(purched.gameObject.activeSelf);

        // Paid: ProcessPurchase grants the pack's gems and shows them.
        Assert.Equal(PurchaseProcessingResult.Complete, StandardPurchasingModule.CompletePurchaseForTest("gem120"));
        Assert.Equal(120, db.Get_FinalCash());
        Assert.True(purched.gameObject.activeSelf);
        Assert.Equal("image_gem_2", Field<UISprite>(purched, "purchItem").spriteName);

        Restart();
        Assert.Equal(120, ItemDB.Get_CharacterDB().Get_FinalCash());

        // A box bought for 25 gems is mailed, and the mail is kept over a restart.
        shop.Button_Box();
        shop.Button_RequestBoxPurch(Field<GameObject>(shop, "boxPanel").transform.Find("1").gameObject);
        Restart();
        Assert.Equal(95, ItemDB.Get_CharacterDB().Get_FinalCash());
        Assert.Contains(ItemDB.Get_CharacterDB().Get_MailList(), mail => mail.Get_ItemKey() == CashPurchPopup.boxProducts[1].boxID);
    }
}
