/*
 * Raises a new player to level 5 with an exp item and saves, then works the skill popup opened
 * from the home scene. The points label is traced from 9 points: a trick bought out of order is
 * refused, tricks 1 and 2 are learned and trick 2 is raised, and trick 8 is refused with the error
 * popup. Each trick's preview arrows are checked against its command key. After Restart the
 * reloaded character must keep the points, tiers and icons.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SkillTests : GameTest
{
    /// <summary>
    /// One Step after showing the popup lets it build its buttons before the test reads them.
    /// </summary>
    static SkillPopup OpenSkillPopup()
    {
        HomeScene home = Open<HomeScene>("HomeScene");
        home.Progress_ShowSkillPopup(true);
        EngineLoop.Step();
        return Field<SkillPopup>(home, "skillPopup");
    }

    [Fact]
    public void LearningASkillAndRaisingAnotherSpendsTheirPointsATooDearOneIsRefusedAndTheNextRunKeepsThem()
    {
        NewPlayer();
        ItemDB.Set_FinishedTutorial();
        ItemDB.Set_ObtainItem(10333333, 1000);      // exp to level 5: 2 + 2 + 2 + 3 trick points
        // Saving here lets Restart later reload the raised level along with the learned tricks.
        ItemDB.Progress_Save();

        SkillPopup popup = OpenSkillPopup();
        List<SkillBtn> buttons = Field<List<SkillBtn>>(popup, "skillBtnList");
        Assert.Equal("9", Field<UILabel>(popup, "leftSkillPoint").text);

        buttons[2].TouchSkillBtn();                 // trick 3 before trick 1: not learned, nothing spent
        popup.BuySkillBtn();
        Assert.Equal("9", Field<UILabel>(popup, "leftSkillPoint").text);

        buttons[0].TouchSkillBtn();                 // trick 1: learn (1)
        popup.BuySkillBtn();
        buttons[1].TouchSkillBtn();                 // trick 2: learn (2), then tier 1 -> 2 (3)
        popup.BuySkillBtn();
        popup.BuySkillBtn();
        // The points are traced as 9 - 1 - 2 - 3 = 3.
        Assert.Equal("3", Field<UILabel>(popup, "leftSkillPoint").text);
        // of the tricks now open, trick 3 (3 points) blinks, trick 4 (4 points) does not
        Assert.True(Field<UISprite>(buttons[2], "selectedBackImg").gameObject.activeSelf);
        Assert.False(Field<UISprite>(buttons[3], "selectedBackImg").gameObject.activeSelf);

        buttons[7].TouchSkillBtn();                 // trick 8 costs 8: refused, nothing changes
        popup.BuySkillBtn();
        Assert.True(Field<ErrorPopup>(HomeScene.Instance, "errorPopup").gameObject.activeSelf);
        Assert.True(Field<SkillLevelBlockCap[]>(popup, "levelCapBlock")[3].gameObject.activeSelf);  // level 7 row covered

        // each trick's preview: the arrows of the race's command (left as is, right mirrored), no more
        foreach (SkillBtn button in buttons)
        {
            button.TouchSkillBtn();
            UISprite[] arrows = Field<UISprite[]>(Field<PreviewCommand[]>(popup, "previewCommands").Single(p => p.gameObject.activeSelf), "commands");
            // Each active arrow gives a 1 if unflipped or a 2 if flipped. Their digits in order
            // must spell the command key, so unflipped then flipped is "12". Single also requires
            // exactly one active preview.
            Assert.Equal(SkillManager.Get_SkillCommand((SteveSkill)Field<int>(button, "skillItemIDX")).key.ToString(), string.Concat(arrows.Select(a => a.flip == UIBasicSprite.Flip.Nothing ? 1 : 2)));
        }

        Restart();
        popup = OpenSkillPopup();
        buttons = Field<List<SkillBtn>>(popup, "skillBtnList");
        CharacterDB loaded = ItemDB.Get_CharacterDB();
        Assert.Equal(3, loaded.iSkillPoint);
        // Trick 1 is at tier 1 and trick 2 at tier 2, while trick 8 is still not owned, matching
        // the spending traced above.
        Assert.Equal(1, loaded.skillManager.Get_SkillTier(20900001));
        Assert.Equal(2, loaded.skillManager.Get_SkillTier(20900002));
        Assert.False(loaded.skillManager.Check_SkillHave(20900008));
        // The tier badge and the "Off" icon show that the reloaded popup draws from the saved
        // tiers.
        Assert.Equal("Icon_Badge_2", Field<UISprite>(buttons[1], "tireImg").spriteName);
        Assert.Equal("Icon_Skill_08_Off", buttons[7].GetComponent<UISprite>().spriteName);
    }
}
