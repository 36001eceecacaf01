/*
 * Drives the inventory scene as a player would, tapping cards and buttons, then checks both the
 * on-screen gauges and the saved character data. Each test builds a fresh player through
 * OpenInventory and reaches private UI objects with Field lookups by name. Card finds obtained
 * item cards and passes over basic parts, whose uID is not positive. The equip test checks that
 * equipment survives a Restart. The upgrade and disassemble tests enter a mode with a button,
 * select cards with Button_ItemClick, and confirm with the left popup's main button.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class InventoryTests : GameTest
{
    /// <summary>A player past the tutorial with these items, saved as the scenes before would leave it; the inventory opened.</summary>
    static InventoryUIManager OpenInventory(params int[] itemIDs)
    {
        NewPlayer();
        ItemDB.Set_FinishedTutorial();
        foreach (int id in itemIDs) ItemDB.Set_ObtainItem(id);
        // Items are obtained before Progress_Save so the save the scene opens on already holds
        // them.
        ItemDB.Progress_Save();
        return Open<InventoryUIManager>("InventoryScene");
    }

    // an obtained copy, not the basic part (negative uID)
    static ItemInfoUI Card(InventoryUIManager inven, int itemID)
    {
        // Wear cards are searched before bike cards, and cards with no item data are skipped.
        // First throws when nothing matches, which fails the calling test.
        return Field<List<ItemInfoUI>>(inven, "wearInfoUIs").Concat(Field<List<ItemInfoUI>>(inven, "bikeInfoUIs")).First(c => c.Get_ItemData() != null && c.Get_ItemData().itemID == itemID && c.Get_ItemData().uID > 0);
    }

    static float WearGage(InventoryUIManager inven, CHAR_STAT stat)
    {
        // Returns the float value of the matching stat's wear slider, unlike the integer totals
        // PreviewThenEquip compares.
        return Field<UISlider>(Field<GageStatInfo[]>(inven, "gages").First(g => g.Check_StatKey(stat)), "wearGage").value;
    }

    /// <summary>Taps the card (the preview), then equips it: the preview's gauges are those equipping gives; the stat's modifier the preview showed.</summary>
    static string PreviewThenEquip(InventoryUIManager inven, ItemInfoUI card, CHAR_STAT stat)
    {
        GageStatInfo[] gages = Field<GageStatInfo[]>(inven, "gages");
        card.Button_ItemClick();
        // ToArray fixes the previewed totals before equipping can change them.
        int[] preview = gages.Select(g => g.Get_StatTotal()).ToArray();
        string modifier = Field<UILabel>(gages.First(g => g.Check_StatKey(stat)), "modifierLabel").text;
        card.Button_Click();
        // The equipped totals must equal the previewed ones, gauge by gauge in array order.
        Assert.Equal(preview, gages.Select(g => g.Get_StatTotal()));
        return modifier;
    }

    static void PressMainButton(InventoryLeftPopup left)
    {
        // SendMessage calls OnClick on every component of the button's GameObject, as a real tap
        // would.
        Field<UIButton>(left, "panelMainButton").gameObject.SendMessage("OnClick");
    }

    [Fact]
    public void EquippingTwoItemsRaisesTheGaugesAndBothAreStillEquippedInTheNextRun()
    {
        InventoryUIManager inven = OpenInventory(42020403, 42030403, 41020201);
        CharacterDB db = ItemDB.Get_CharacterDB();
        // The basic parts' stats are the baseline, so the preview modifier is the item's stat
        // minus the basic stat. For example, helmet JUMP 12 against basic 5 gives "+7".
        int basicHelmetJump = db.Get_OwnedItem(ITEM_TYPE.EQUIP_WEAR_HELMET.Get_BasicWearUID(db.bodyID)).Get_Stat(CHAR_STAT.JUMP);
        int basicFrameSpeed = db.Get_OwnedItem(ITEM_TYPE.EQUIP_BIKE_FRAME.Get_BasicBikeUID(db.bodyID)).Get_Stat(CHAR_STAT.SPEED);
        float jump = WearGage(inven, CHAR_STAT.JUMP);

        ItemInfoUI helmet = Card(inven, 42020403), jersey = Card(inven, 42030403);
        Assert.Equal("+" + (helmet.Get_ItemData().Get_Stat(CHAR_STAT.JUMP) - basicHelmetJump), PreviewThenEquip(inven, helmet, CHAR_STAT.JUMP));
        // The jersey is equipped without a preview. The next check counts only the helmet's
        // difference, so the jersey must leave the jump gauge unchanged.
        jersey.Button_Click();
        // A difference of 8 gives 8 / 400 = 0.02 over the starting value, compared to four decimal
        // places.
        Assert.Equal(jump + (helmet.Get_ItemData().Get_Stat(CHAR_STAT.JUMP) - basicHelmetJump) / 400f, WearGage(inven, CHAR_STAT.JUMP), 4);
        Assert.True(helmet.Check_Equip() && jersey.Check_Equip());
        // Switches the list to bike cards before the frame card is looked up.
        inven.Button_Bike();
        ItemInfoUI frame = Card(inven, 41020201);
        Assert.Equal("+" + (frame.Get_ItemData().Get_Stat(CHAR_STAT.SPEED) - basicFrameSpeed), PreviewThenEquip(inven, frame, CHAR_STAT.SPEED));

        inven.Button_GoHomeScene();
        // Waits up to one second of engine time for the home scene, so the equipment is saved
        // before Restart reloads it.
        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "HomeScene", 1f));
        Restart();
        Assert.True(ItemDB.Get_CharacterDB().Check_ItemIsEquip(helmet.Get_ItemUID()));
        Assert.True(ItemDB.Get_CharacterDB().Check_ItemIsEquip(jersey.Get_ItemUID()));
    }

    [Fact]
    public void AnUpgradeIsRefusedWithoutItsMaterialsAndWithThemRaisesTheEnchantLevelAndSpendsThem()
    {
        InventoryUIManager inven = OpenInventory(42020403, 42030403);
        CharacterDB db = ItemDB.Get_CharacterDB();
        // Five plastic panels are granted after the scene opened, while the jersey gets no
        // materials.
        ItemDB.Set_ObtainItem((int)ENCHANT_KEY.ENCHANTITEM_09_PLASTIC_PANEL, 5);
        InventoryLeftPopup left = Field<InventoryLeftPopup>(inven, "inventoryLeftPopup");
        // Starting gold shows that the refused upgrade costs nothing and the accepted one costs
        // exactly its computed price.
        int gold = db.Get_FinalGold();

        // 의상 상의: 재료가 없어 막힘
        ItemInfoUI jersey = Card(inven, 42030403);
        jersey.Button_ItemClick();
        inven.Button_Upgrade();
        // The first tap happens outside upgrade mode; after Button_Upgrade, this second tap
        // selects the card as the upgrade target.
        jersey.Button_ItemClick();
        left.ButtonPress_AddEnchantItem(); left.ButtonRelease_AddEnchantItem();
        // With no materials to add, the blocking overlay stays up, and pressing the main button
        // below must change nothing.
        Assert.True(Field<GameObject>(left, "buttonBlock").activeSelf);
        PressMainButton(left);
        Assert.Equal(1, jersey.Get_ItemData().curEnchantVal);
        Assert.Equal(0, jersey.Get_ItemData().enchantCount);
        Assert.Equal(gold, db.Get_FinalGold());

        // 헬멧: 플라스틱 판으로 한 단계
        ItemInfoUI helmet = Card(inven, 42020403);
        ItemData item = helmet.Get_ItemData();
        int need = item.Get_UpgradeNeedTotalAmount();
        // The price scales with the number of materials, e.g. need 3 at a unit cost of 100 gives
        // 300 gold.
        int cost = need * TableManager.GetInstance().Get_UpgradeCost(item);
        helmet.Button_ItemClick();
        // Each press and release adds one material, so exactly the needed amount is added.
        for (int i = 0; i < need; i++) { left.ButtonPress_AddEnchantItem(); left.ButtonRelease_AddEnchantItem(); }
        PressMainButton(left);
        Assert.Equal(2, item.curEnchantVal);
        // This assumes need is at most the five panels granted.
        Assert.Equal(5 - need, db.Get_MaterialCount((int)ENCHANT_KEY.ENCHANTITEM_09_PLASTIC_PANEL));
        Assert.Equal(gold - cost, db.Get_FinalGold());
    }

    [Fact]
    public void DisassemblingTwoItemsRemovesThemAndAddsTheirMaterials()
    {
        InventoryUIManager inven = OpenInventory(42020202, 42050202, 42010001, 42020403);
        CharacterDB db = ItemDB.Get_CharacterDB();
        ItemInfoUI helmet = Card(inven, 42020202), shoes = Card(inven, 42050202);
        int helmetUID = helmet.Get_ItemUID(), shoesUID = shoes.Get_ItemUID();
        // 세트를 입었다가 헬멧으로 바꾸면 기본 상의를 다시 입으므로 분해할 수 없음
        Card(inven, 42010001).Button_Click();
        Card(inven, 42020403).Button_Click();
        int basicJerseyUID = ITEM_TYPE.EQUIP_WEAR_JERSEY.Get_BasicWearUID(db.bodyID);
        // Looked up by uID rather than with Card, because Card passes over basic parts.
        ItemInfoUI basicJersey = Field<List<ItemInfoUI>>(inven, "wearInfoUIs").First(c => c.Get_ItemData() != null && c.Get_ItemUID() == basicJerseyUID);
        int owned = db.ownedItemsContainer.Count;
        TableManager table = TableManager.GetInstance();
        // Expected totals are the current stock plus each item's yield, with the helmet counted as
        // yielding panels and the shoes glue.
        int panel = db.Get_MaterialCount((int)ENCHANT_KEY.ENCHANTITEM_09_PLASTIC_PANEL) + table.Get_DisassembleMaterialAmount(helmet.Get_ItemData());
        int glue = db.Get_MaterialCount((int)ENCHANT_KEY.ENCHANTITEM_14_GLUE) + table.Get_DisassembleMaterialAmount(shoes.Get_ItemData());

        inven.Button_Disassemble();
        helmet.Button_ItemClick();
        shoes.Button_ItemClick();
        // The basic jersey is equipped again at this point, so selecting it must not remove it.
        basicJersey.Button_ItemClick();
        PressMainButton(Field<InventoryLeftPopup>(inven, "inventoryLeftPopup"));

        Assert.Null(db.Get_OwnedItem(helmetUID));
        Assert.Null(db.Get_OwnedItem(shoesUID));
        // Exactly two entries go, the helmet and the shoes.
        Assert.Equal(owned - 2, db.ownedItemsContainer.Count);
        Assert.True(db.Check_ItemIsEquip(basicJerseyUID));
        Assert.Equal(panel, db.Get_MaterialCount((int)ENCHANT_KEY.ENCHANTITEM_09_PLASTIC_PANEL));
        Assert.Equal(glue, db.Get_MaterialCount((int)ENCHANT_KEY.ENCHANTITEM_14_GLUE));
    }
}
