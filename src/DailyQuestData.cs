/// <summary>
/// One daily quest (Data/DailyQuest): the amount to reach and the reward it gives.
/// </summary>
[System.Serializable]
public class DailyQuestData
{
    public int id;
    public int goalAmount;
    public TYPE_KEY rewardKey;
    public int rewardAmount;

    public DailyQuestData(int id, int goalAmount, TYPE_KEY rewardKey, int rewardAmount)
    {
        this.id = id;
        this.goalAmount = goalAmount;
        this.rewardKey = rewardKey;
        this.rewardAmount = rewardAmount;
    }
}
