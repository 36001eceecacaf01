using System;

/// <summary>
/// A guide quest row, in the form of ReadDailyQuestData: a goal amount and a reward key with an
/// amount.
/// </summary>
[Serializable]
public struct ReadGuidQuestTableData
{
    public int index;
    public int GoalAmount;
    public int RewardKey;
    public int RewardAmount;
}

/// <summary>
/// An attendance (roll book) row: the day and the reward key with an amount given on that day.
/// </summary>
[Serializable]
public struct ReadRollBookTableData
{
    public int day;
    public int RewardKey;
    public int RewardAmount;
}
