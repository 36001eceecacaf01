using UnityEngine;

/// <summary>
/// A row of the race reward table (Data/Reward): by the stage's level (1 to 50, chapter × 5 +
/// stage), the exp and gold of 1st, 2nd and 3rd place and a count per place. TableManager declares
/// the dictionary (dicRandomRewardData) but its loading never fills it, so the rows are read into it
/// on first need, as the race's result pays them.
/// </summary>
public class RandomReward
{
    private const string DIR_REWARD_DATA = "Data/Reward";

    public int iLevel;
    public int iExp1st;
    public int iExp2nd;
    public int iExp3rd;
    public int iGold1st;
    public int iGold2nd;
    public int iGold3rd;
    public int iCount1st;
    public int iCount2nd;
    public int iCount3rd;

    // 4위, 리타이어는 보상 없음
    public int Get_Exp(ResultRank rank)
    {
        switch (rank)
        {
            case ResultRank.Rank_1ST: return iExp1st;
            case ResultRank.Rank_2ST: return iExp2nd;
            case ResultRank.Rank_3ST: return iExp3rd;
        }
        return 0;
    }

    public int Get_Gold(ResultRank rank)
    {
        switch (rank)
        {
            case ResultRank.Rank_1ST: return iGold1st;
            case ResultRank.Rank_2ST: return iGold2nd;
            case ResultRank.Rank_3ST: return iGold3rd;
        }
        return 0;
    }

    /// <summary>
    /// The row of a level; null for a level the table has no row for.
    /// </summary>
    public static RandomReward Get_RewardData(int level)
    {
        TableManager tableManager = TableManager.GetInstance();
        if (tableManager.dicRandomRewardData.Count == 0)
        {
            Init_LoadRewardData(tableManager);
        }

        RandomReward reward;
        return tableManager.dicRandomRewardData.TryGetValue(level, out reward) ? reward : null;
    }

    private static void Init_LoadRewardData(TableManager tableManager)
    {
        TextAsset rewardJSON = Resources.Load<TextAsset>(DIR_REWARD_DATA);
        if (rewardJSON == null)
        {
            Debug.LogError("RandomReward : no " + DIR_REWARD_DATA);
            return;
        }

        ReadRewardDataList li = JsonUtility.FromJson<ReadRewardDataList>("{\"RewardDataList\":" + rewardJSON.text + "}");

        for (int i = 0; i < li.RewardDataList.Length; i++)
        {
            ReadRewardData row = li.RewardDataList[i];

            RandomReward reward = new RandomReward();
            reward.iLevel = row.Level;
            reward.iExp1st = row.EXP1st;
            reward.iExp2nd = row.EXP2nd;
            reward.iExp3rd = row.EXP3rd;
            reward.iGold1st = row.Gold1st;
            reward.iGold2nd = row.Gold2nd;
            reward.iGold3rd = row.Gold3rd;
            reward.iCount1st = row.Count1st;
            reward.iCount2nd = row.Count2nd;
            reward.iCount3rd = row.Count3rd;

            tableManager.dicRandomRewardData[reward.iLevel] = reward;
        }
    }
}
