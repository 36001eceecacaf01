/*
 * Drives the shop scene through its own handlers. Select picks a tile by index from the product
 * list behind a named scroll view, and Buy follows that with two presses of the O button. One test
 * buys two items and checks the gold label and, after Restart, the saved gold, purchases and owned
 * item. Another test checks that an item too dear shows the error popup and changes nothing. A
 * third checks that the preview model wears a chosen frame and that Back returns to the home
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ShopTests : GameTest
{
    static void Select(NewShopScene shop, string scroll, int tile)
    {
        // The tile index counts within that scroll view's ProductList, not across the whole shop.
        Field<UIScrollView>(shop, scroll).GetComponent<ProductList>().Get_ItemProduct(tile).SelectItemProduct();
    }

    static void Buy(NewShopScene shop, string scroll, int tile)
    {
        Select(shop, scroll, tile);
        // Each item is expected to be bought once after the two presses, as the later checks on
        // gold and purchases assume.
        shop.PressOBtn();
        shop.PressOBtn();
    }

    [Fact]
    public void BuyingTwoItemsSpendsBothPricesAndKeepsThemAfterAReload()
    {
        NewShopScene shop = Open<NewShopScene>("ShopScene");
        CharacterDB db = ItemDB.Get_CharacterDB();
        // Gold is set to exactly 3500 by adding the difference. For example, 1000 held adds 2500,
        // and 4000 held adds -500.
        ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_GOLD, 3500 - db.Get_FinalGold(), true);

        shop.TouchMiddleTab1();
        // 열린 탭의 타일은 모두 보이고, 가격의 종류 표시가 켜짐
        foreach (ItemProduct tile in Field<UIScrollView>(shop, "productHelmatScroll").GetComponentsInChildren<ItemProduct>())
        {
            Assert.True(tile.gameObject.activeInHierarchy);
            // The price type in the shop table decides which price icon shows on the tile: gold or
            // cash, never both.
            bool gold = TableManager.GetInstance().GetShopItemData(Field<int>(tile, "sellItemId")).priceType == PRICE_TYPE.GOLD;
            Assert.Equal(gold, Field<UISprite>(tile, "priceTypeGoldImg").gameObject.activeSelf);
            Assert.Equal(!gold, Field<UISprite>(tile, "priceTypeCashImg").gameObject.activeSelf);
        }
        Buy(shop, "productHelmatScroll", 0);
        shop.TouchMiddleTab2();
        Buy(shop, "productJerseyScroll", 0);

        // The first helmet tile and the first jersey tile are expected to be shop items 90000001
        // and 90000002.
        int price1 = TableManager.GetInstance().GetShopItemData(90000001).iItemPrice;
        int price2 = TableManager.GetInstance().GetShopItemData(90000002).iItemPrice;
        // With prices of 1000 and 1500, for example, the label would read "1000".
        Assert.Equal((3500 - price1 - price2).ToString(), Field<UILabel>(shop, "goldLabel").text);

        Restart();
        CharacterDB loaded = ItemDB.Get_CharacterDB();
        Assert.Equal(3500 - price1 - price2, loaded.Get_FinalGold());
        Assert.True(loaded.dicShopPurchaseId.ContainsKey(90000001));
        Assert.True(loaded.dicShopPurchaseId.ContainsKey(90000002));
        // Only the first purchase's item is checked against the owned items.
        Assert.Contains(loaded.ownedItemsContainer.Values, item => item.itemID == TableManager.GetInstance().GetShopItemData(90000001).iItemID);
    }

    [Fact]
    public void AnItemThatCostsMoreThanIsHeldIsRefused()
    {
        NewShopScene shop = Open<NewShopScene>("ShopScene");
        CharacterDB db = ItemDB.Get_CharacterDB();
        int gold = db.Get_FinalGold();
        int owned = db.ownedItemsContainer.Count;

        // The test needs the first frame tile of the bike tab to cost more than a new player's
        // gold.
        shop.TouchBikeTab();
        shop.TouchMiddleTab1();
        Buy(shop, "productFrameScroll", 0);

        Assert.True(Field<ErrorPopup>(shop, "errorPopup").gameObject.activeSelf);
        Assert.Equal(gold, db.Get_FinalGold());
        Assert.Equal(owned, db.ownedItemsContainer.Count);
        // A refused buy must record no purchase at all, besides keeping gold and items unchanged.
        Assert.Empty(db.dicShopPurchaseId);
    }

    [Fact]
    public void ThePreviewWearsTheChosenItemAndBackLeadsHome()
    {
        NewShopScene shop = Open<NewShopScene>("ShopScene");
        ShopInvenChar model = Object.FindObjectOfType<ShopInvenChar>();
        shop.TouchBikeTab();
        // A set is previewed first, so the frame chosen afterwards must show its own part on the
        // model.
        shop.TouchMiddleTab7();                 // a bike set previewed first
        shop.TouchMiddleTab1();
        Select(shop, "productFrameScroll", 0);
        // The expected part name is the model path of shop item 90000006's look data for the Steve
        // character, taken to be the first frame tile.
        string frame = TableManager.GetInstance().GetItemLookOutData(TableManager.GetInstance().GetShopItemData(90000006).iItemID).Get_LookOutModelPath(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE);
        Assert.Contains(model.GetComponentsInChildren<SkinnedMeshRenderer>(), part => part.name == frame);

        shop.TouchBackBtn();
        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "HomeScene", 3f));
    }
}
