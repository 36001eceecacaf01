/*
 * Gives a new player one box and follows it through the home scene. The box takes the first slot,
 * its one-hour unlock is stepped through in one-second frames, and a touch opens the popup. The
 * popup's animation event handler is then called directly to hand out the rewards. After Restart,
 * both the character object kept from before and the reloaded one must hold exactly one new
 * equipment item of grade D, C or B. They must also hold material and consumable totals from the
 * listed sets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RandomBoxTests : GameTest
{
    /// <summary>
    /// Only the sums over these IDs are checked, since the amount of each single ID depends on the
    /// draw.
    /// </summary>
    static readonly int[] Materials = { 10700002, 10700006, 10700007, 10700009, 10700013, 10700014 };
    static readonly int[] Consumables = { 22000000, 22000001, 22000002, 22000010, 22000011, 22000012 };

    [Fact]
    public void AWonBoxUnlockedOnTheStreetCountsDownAndOpensToRewardsThatAreOwned()
    {
        CharacterDB db = NewPlayer();
        ItemDB.Set_FinishedTutorial();
        Assert.True(ItemDB.Process_ObtainRandomBox(10800001));   // a bronze box won in a race
        // The owned uIDs are noted first, so that the new equipment can be found by a uID absent
        // from this list.
        var ownedBefore = db.ownedItemsContainer.Keys.ToList();

        HomeScene home = Open<HomeScene>("HomeScene");
        RandomBoxObj slot = Field<RandomBoxObj[]>(home, "randomBoxObjs")[0];
        RandomBoxPopup popup = Field<RandomBoxPopup>(home, "randomBoxPopup");

        // unlock: an hour's countdown on the loop
        slot.Click_BoxEvent();
        Field<RandomBoxHUD>(home, "randomBoxHUD").Button_UnLock();
        // After 3590 steps of one second the box is still closed; 11 more, 3601 in all, open it.
        // This bounds the countdown at just over 3590 s and no more than 3601 s.
        for (int i = 0; i < 3590; i++) EngineLoop.Step(1f);
        Assert.False(slot.Get_RandBox().Check_OpenFinish());
        for (int i = 0; i < 11; i++) EngineLoop.Step(1f);
        Assert.True(slot.Get_RandBox().Check_OpenFinish());

        // open: the clip's event gives the rewards drawn from the bronze rows
        slot.Click_BoxEvent();
        Assert.True(popup.gameObject.activeSelf);
        popup.GetComponentInChildren<AnimationEvent.ShowBoxContents>().AniClipEvent_ShowContents();
        // Three reward entries appear in the grid, and the box count drops to 0 once it is opened.
        Assert.Equal(3, Field<UIGrid>(popup, "rewardGrid").transform.childCount);
        Assert.Equal(0, db.Get_RandomBoxAmount());

        Restart();
        // Both the object held from before Restart and the character loaded afterwards must show
        // the same kinds of rewards.
        foreach (CharacterDB owner in new[] { db, ItemDB.Get_CharacterDB() })
        {
            ItemData equip = Assert.Single(owner.ownedItemsContainer.Values, item => !ownedBefore.Contains(item.uID));
            Assert.Contains(equip.itemGrade, new[] { ITEM_GRADE.D, ITEM_GRADE.C, ITEM_GRADE.B });
            Assert.Contains(Materials.Sum(id => owner.Get_MaterialCount(id)), new[] { 2, 3, 5 });
            Assert.Contains(Consumables.Sum(id => owner.Get_MaterialCount(id)), new[] { 1, 2, 3 });
        }
    }
}
