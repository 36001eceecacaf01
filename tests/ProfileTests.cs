/*
 * Drives the home scene's profile popup against the character save. Learning one trick lights only
 * that trick's icon. Raising the boss-clear statistic flags a new achievement, and opening the
 * achievement tab clears that flag. Claiming pays gems once and moves the card on to its next
 * goal, so a second tap must change nothing. After Restart, the reloaded character must hold the
 * same gems, the raised rank and no claimable reward.
 */
using System;
using UnityEngine;
using Xunit;

public class ProfileTests : GameTest
{
    [Fact]
    public void AnAchievementWhoseGoalIsMetIsClaimedOnceAndStaysClaimedAfterAReload()
    {
        HomeScene home = Open<HomeScene>("HomeScene");
        CharacterDB db = ItemDB.Get_CharacterDB();
        // The trick is learned before the popup is shown, so the popup builds its icons with it
        // already learned.
        db.skillManager.Progress_ObtainSkill((int)SteveSkill.SKILL_02);
        home.Progress_ShowProfilePopup();
        ProfilePopup popup = Field<ProfilePopup>(home, "profilePopup");

        // 배운 트릭만 보임
        ProfileSkill[] skills = Field<ProfileSkill[]>(Field<ProfileInfo>(popup, "profileInfo"), "profileSkills");
        // Only the first three icons are checked: alpha 1 for the second slot, the learned
        // SKILL_02, and 0 for the two that are not learned.
        Assert.Equal(new[] { 0f, 1f, 0f }, Array.ConvertAll(skills[..3], skill => Field<UISprite>(skill, "skillSprite").alpha));

        // The first boss beaten (the result screen's count) meets the first goal of its achievement.
        db.Add_StatisticsValue(E_STATISTICS_KEY.KEY_WGP_BOSS_CLEAR_COUNT, 1);
        Assert.True(db.Check_NewAchievement());

        popup.Button_Achievement();
        // Showing the achievement tab is what consumes the new-achievement flag, before any reward
        // is claimed.
        Assert.False(db.Check_NewAchievement());
        AchievementPrefab card = Array.Find(Field<AchievementPrefab[]>(Field<ProfileAchievement>(popup, "profileAchievement"), "achievementPrefabs"),
            c => Field<E_STATISTICS_KEY>(c, "achievementKey") == E_STATISTICS_KEY.KEY_WGP_BOSS_CLEAR_COUNT);
        Assert.False(Field<GameObject>(card, "blockPanel").activeSelf);
        Assert.Equal("1/1", Field<UILabel>(card, "contentsLabel").text);

        // The expected payout is the first reward entry of this statistic's table row, read before
        // the claim so the sum can be checked.
        int reward = TableManager.GetInstance().Get_AchievementData(E_STATISTICS_KEY.KEY_WGP_BOSS_CLEAR_COUNT).achievementRewards[0].rewardAmount;
        int gems = db.Get_FinalCash();
        card.Button_GetReward();
        // The tap is repeated on purpose: gems must rise by exactly one reward, so a claimed goal
        // cannot pay twice.
        card.Button_GetReward();

        Assert.Equal(gems + reward, db.Get_FinalCash());
        Assert.True(Field<GameObject>(card, "blockPanel").activeSelf);
        // After the claim the card shows its next goal, 1 of 10, and the block panel covers the
        // card again.
        Assert.Equal("1/10", Field<UILabel>(card, "contentsLabel").text);

        Restart();
        CharacterDB loaded = ItemDB.Get_CharacterDB();
        Assert.Equal(gems + reward, loaded.Get_FinalCash());
        // Rank 1 means the first goal was claimed; no reward may be claimable until the count
        // reaches the next goal.
        Assert.Equal(1, loaded.Get_AchievementRank(E_STATISTICS_KEY.KEY_WGP_BOSS_CLEAR_COUNT));
        Assert.False(loaded.Check_AchievementRewarCanObtain(E_STATISTICS_KEY.KEY_WGP_BOSS_CLEAR_COUNT));
    }
}
