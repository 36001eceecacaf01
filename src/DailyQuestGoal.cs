using UnityEngine;

/// <summary>
/// One of the day's daily quests (a row of Data/DailyQuest): its id is the statistics key it
/// follows and the text key of its "{0}" goal text. The progress is how much that statistic grew
/// since the quest was given, up to the goal; a cleared quest's reward is taken once, which counts
/// a daily quest completed and saves. Kept and saved by the character (CharacterDB.Quest).
/// </summary>
[System.Serializable]
public class DailyQuestGoal
{
    [SerializeField] private int questKey;
    [SerializeField] private int goalAmount;
    [SerializeField] private int rewardKey;
    [SerializeField] private int rewardAmount;
    // 퀘스트를 받았을 때의 통계 값
    [SerializeField] private float startAmount;
    [SerializeField] private bool isObtained;

    // 퀘스트를 가진 캐릭터 (저장하지 않음, 캐릭터가 넘겨줌)
    private CharacterDB owner;

    public DailyQuestGoal()
    {
    }

    public DailyQuestGoal(DailyQuestData data, float tStartAmount)
    {
        questKey = data.id;
        goalAmount = data.goalAmount;
        rewardKey = (int)data.rewardKey;
        rewardAmount = data.rewardAmount;
        startAmount = tStartAmount;
        isObtained = false;
    }

    internal void Set_Owner(CharacterDB tOwner)
    {
        owner = tOwner;
    }

    // 퀘스트 설명 텍스트 키 (통계 키와 같음)
    public int Get_QuestKey()
    {
        return questKey;
    }

    public int Get_QuestGoal()
    {
        return goalAmount;
    }

    /// <summary>
    /// How far the statistic has grown since the quest was given, 0 to the goal.
    /// </summary>
    public int Get_CurrentAmount()
    {
        if (owner == null)
        {
            return 0;
        }

        int amount = (int)(owner.Get_StatisticsData((E_STATISTICS_KEY)questKey) - startAmount);
        return Mathf.Clamp(amount, 0, goalAmount);
    }

    public bool Check_IsClear()
    {
        return Get_CurrentAmount() >= goalAmount;
    }

    public bool Check_ObtainedReward()
    {
        return isObtained;
    }

    public int Get_ObtainRewardAmount()
    {
        return rewardAmount;
    }

    /// <summary>
    /// Gives the reward of a cleared quest once, counts a daily quest completed and saves; the home
    /// then shows the quests again (and closes the day when all of them are taken).
    /// </summary>
    public void Progress_ObtainReward()
    {
        if (owner == null || isObtained || !Check_IsClear())
        {
            return;
        }

        isObtained = true;
        owner.Progress_ObtainItem(rewardKey, rewardAmount);
        owner.Add_StatisticsValue(E_STATISTICS_KEY.KEY_DAYIL_QUEST_COMPLETE, 1);
        ItemDB.Progress_Save();

        if (HomeScene.Instance != null)
        {
            HomeScene.Instance.Progress_DailyQuestObtained();
        }
    }
}
