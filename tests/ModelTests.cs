/*
 * Checks two parts of the model without a scene: ItemDB's refusal to overspend gold, and UILabel's
 * text lookup by key in the player's language, including its refresh when the language changes.
 */
using UnityEngine;
using Xunit;

public class ModelTests : GameTest
{
    [Fact]
    public void SpendingMoreGoldThanThePlayerHasIsRefused()
    {
        CharacterDB db = NewPlayer();
        int gold = db.Get_FinalGold();
        ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_GOLD, 500, false);

        // With g gold plus 500 obtained, spending g + 501 is refused and leaves g + 500. Spending
        // exactly g + 500 succeeds and leaves 0.
        Assert.False(ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_GOLD, gold + 501));
        Assert.Equal(gold + 500, db.Get_FinalGold());
        Assert.True(ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_GOLD, gold + 500));
        Assert.Equal(0, db.Get_FinalGold());
    }

    [Fact]
    public void ALabelShowsTheTextOfItsKeyInThePlayersLanguage()
    {
        var label = new GameObject("label").AddComponent<UILabel>();
        ItemDB.Get_UserData().Set_Language(ELANGUAGE.KRText);
        label.TextKey = 60002292;
        Assert.Equal("한국어", label.text);

        // The label is registered before Refresh_LocalText so that the refresh reaches it and its
        // text switches to English.
        label.Progress_AddEvent();
        ItemDB.Get_UserData().Set_Language(ELANGUAGE.ENText);
        DelegateEvent.Refresh_LocalText(ELANGUAGE.ENText);
        Assert.Equal("English", label.text);

        // each language the options' buttons step to, a full turn of the 17, shows a text (gold)
        label.TextKey = 10111111;
        for (int i = 0; i < 17; i++)
        {
            ItemDB.Get_UserData().Progress_NextLanguage();
            DelegateEvent.Refresh_LocalText(ItemDB.Get_UserData().Get_Language());
            Assert.NotEqual("", label.text);
        }
    }
}
