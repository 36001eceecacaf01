using UnityEngine;
using Xunit;

public class ModelTests : GameTest
{
    [Fact]
    public void TheShippedTablesLoadAndAnswer()
    {
        TableManager table = TableManager.GetInstance();

        Assert.Equal(ITEM_TYPE.RESOURCE_GOLD, table.Get_DBItem(10111111).itemType);
        Assert.Contains(23011101, table.dicSteveOfficeTask[1]);
        Assert.Contains(23012101, table.dicSteveGymTask[1]);
        Assert.Contains(23013101, table.dicSteveHomeTask[1]);
        Assert.Equal(100, table.Get_LevelUpInfoData(2).iTotalExp);
        Assert.Equal(2, table.Get_LevelFromExp(150));
        Assert.Equal("English", table.Get_LocalizationText(60002292, ELANGUAGE.ENText));
        Assert.Equal("한국어", table.Get_LocalizationText(60002292, ELANGUAGE.KRText));
    }

    [Fact]
    public void ANewPlayersGoldAndItemSurviveAReload()
    {
        CharacterDB db = NewPlayer();
        int gold = db.Get_FinalGold();
        ItemDB.Progress_ObtainMoneyType(TYPE_KEY.RESOURCE_GOLD, 500, false);
        int uID = ItemDB.Set_ObtainItem(42020403);
        ItemDB.Progress_Save();

        Restart();
        CharacterDB loaded = ItemDB.Get_CharacterDB();
        Assert.NotSame(db, loaded);
        Assert.Equal(gold + 500, loaded.Get_FinalGold());
        Assert.Equal(42020403, loaded.Get_OwnedItem(uID).itemID);

        Assert.False(ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_GOLD, gold + 501));
        Assert.Equal(gold + 500, loaded.Get_FinalGold());
        Assert.True(ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_GOLD, gold + 500));
        Assert.Equal(0, loaded.Get_FinalGold());
    }

    [Fact]
    public void ALabelShowsTheTextOfItsKeyInThePlayersLanguage()
    {
        var label = new GameObject("label").AddComponent<UILabel>();
        ItemDB.Get_UserData().Set_Language(ELANGUAGE.KRText);
        label.TextKey = 60002292;
        Assert.Equal("한국어", label.text);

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
