/// <summary>
/// One achievement (Data/Achievement): the statistics key it watches (an E_STATISTICS_KEY value),
/// its text and three goal tiers, rank 0 to 2.
/// </summary>
public class AchievementData
{
    public int observerKey;
    public int achiveTextID;
    public AchievementGoalInfo[] achievementRewards;

    public AchievementData(int observerKey, int achiveTextID, AchievementGoalInfo[] achievementRewards)
    {
        this.observerKey = observerKey;
        this.achiveTextID = achiveTextID;
        this.achievementRewards = achievementRewards;
    }
}

/// <summary>
/// One goal tier of an achievement: the count to reach and the reward it gives.
/// </summary>
public class AchievementGoalInfo
{
    public int goalCount;
    public TYPE_KEY rewardKey;
    public int rewardAmount;

    public AchievementGoalInfo(int goalCount, TYPE_KEY rewardKey, int rewardAmount)
    {
        this.goalCount = goalCount;
        this.rewardKey = rewardKey;
        this.rewardAmount = rewardAmount;
    }
}
