using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The profile's side of a character: its statistics as the profile shows them, the achievements
/// (three goal tiers on a statistics key, Data/Achievement; each tier's reward is taken once, the
/// next tier shows after it), the new-achievement badge (set when a statistic reaches a tier not
/// yet seen on the achievement page), the mailbox over the mail CharacterDB.Race keeps, and the
/// bosses beaten as table rows.
/// </summary>
public partial class CharacterDB
{
    // 업적 단계 수 (AchievementData.achievementRewards 0 ~ 2)
    private const int ACHIEVEMENT_TIER_COUNT = 3;

    // 업적마다 보상을 받은 단계 수 (통계 키, 0 ~ 3)
    [SerializeField] private List<SaveIntPair> achievementRewardList = new List<SaveIntPair>();
    // 업적마다 업적 화면에서 본 달성 단계 수 (새 업적 표시)
    [SerializeField] private List<SaveIntPair> achievementSeenList = new List<SaveIntPair>();

    // 업적 키의 통계 변화를 받는 것 (저장하지 않음)
    private List<AchievementReciver> achievementRecivers = null;

    #region Statistics

    // 통계 값 (상위 키는 하위 키의 합을 포함)
    public float Get_StatisticsData(E_STATISTICS_KEY key)
    {
        return statisticsContainer.Get_Value(key);
    }

    #endregion

    #region Achievement

    /// <summary>
    /// The tier shown (0 to 2): the tiers whose reward is taken, the last tier once all are.
    /// </summary>
    public int Get_AchievementRank(E_STATISTICS_KEY key)
    {
        return System.Math.Min(Get_PairValue(achievementRewardList, (int)key), ACHIEVEMENT_TIER_COUNT - 1);
    }

    /// <summary>
    /// The next tier's goal is reached and its reward not yet taken.
    /// </summary>
    public bool Check_AchievementRewarCanObtain(E_STATISTICS_KEY key)
    {
        AchievementData data = TableManager.GetInstance().Get_AchievementData(key);
        if (data == null)
        {
            return false;
        }

        int obtained = Get_PairValue(achievementRewardList, (int)key);
        if (obtained >= ACHIEVEMENT_TIER_COUNT || obtained >= data.achievementRewards.Length)
        {
            return false;
        }

        return Get_StatisticsData(key) >= data.achievementRewards[obtained].goalCount;
    }

    /// <summary>
    /// Gives the reward of the tier reached (gold or gems), moves to the next tier and saves;
    /// nothing when no reward can be taken.
    /// </summary>
    public void Progress_ObtainAchievementReward(E_STATISTICS_KEY key)
    {
        if (!Check_AchievementRewarCanObtain(key))
        {
            return;
        }

        AchievementData data = TableManager.GetInstance().Get_AchievementData(key);
        int obtained = Get_PairValue(achievementRewardList, (int)key);
        AchievementGoalInfo goalInfo = data.achievementRewards[obtained];

        Set_PairValue(achievementRewardList, (int)key, obtained + 1);
        Progress_ObtainItem((int)goalInfo.rewardKey, goalInfo.rewardAmount);

        ItemDB.Progress_Save();
    }

    /// <summary>
    /// The new-achievement badge. Cleared when the achievement page is shown: the tiers reached
    /// by then count as seen.
    /// </summary>
    public void Set_AchievementDirty(bool isDirty)
    {
        Init_AchievementReciver();

        if (!isDirty)
        {
            List<AchievementData> dataList = TableManager.GetInstance().Get_AchievementDataList();
            for (int i = 0; i < dataList.Count; i++)
            {
                int key = dataList[i].observerKey;
                Set_PairValue(achievementSeenList, key, Get_AchievementReachTier(dataList[i]));
            }
        }

        isNewAchievement = isDirty;
    }

    /// <summary>
    /// Follows the statistics of every achievement, so a tier reached shows the badge at once;
    /// the tiers reached before (in an earlier run) are checked now. Once per character.
    /// </summary>
    internal void Init_AchievementReciver()
    {
        if (achievementRecivers != null)
        {
            return;
        }

        achievementRecivers = new List<AchievementReciver>();
        List<AchievementData> dataList = TableManager.GetInstance().Get_AchievementDataList();
        for (int i = 0; i < dataList.Count; i++)
        {
            AchievementReciver reciver = new AchievementReciver(this, dataList[i]);
            achievementRecivers.Add(reciver);
            statisticsContainer.Add_Reciver((E_STATISTICS_KEY)dataList[i].observerKey, reciver);

            Check_AchievementNew(dataList[i]);
        }
    }

    // 아직 보지 않은 단계에 닿았으면 새 업적 표시
    private void Check_AchievementNew(AchievementData data)
    {
        if (Get_AchievementReachTier(data) > Get_PairValue(achievementSeenList, data.observerKey))
        {
            isNewAchievement = true;
        }
    }

    // 통계 값이 닿은 단계 수 (0 ~ 3)
    private int Get_AchievementReachTier(AchievementData data)
    {
        float value = Get_StatisticsData((E_STATISTICS_KEY)data.observerKey);
        int tier = 0;
        while (tier < data.achievementRewards.Length && value >= data.achievementRewards[tier].goalCount)
        {
            tier++;
        }
        return tier;
    }

    private static int Get_PairValue(List<SaveIntPair> list, int key)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].key == key) return list[i].value;
        }
        return 0;
    }

    private static void Set_PairValue(List<SaveIntPair> list, int key, int value)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].key == key)
            {
                list[i].value = value;
                return;
            }
        }
        list.Add(new SaveIntPair { key = key, value = value });
    }

    /// <summary>
    /// Told of each change of one achievement's statistic (after the statistic has taken it).
    /// </summary>
    private class AchievementReciver : IReciver
    {
        private CharacterDB owner;
        private AchievementData data;

        public AchievementReciver(CharacterDB tOwner, AchievementData tData)
        {
            owner = tOwner;
            data = tData;
        }

        public void Set_ValueChange(float value)
        {
            owner.Check_AchievementNew(data);
        }
    }

    #endregion

    #region Mail

    /// <summary>
    /// The mails received, oldest first. A mail of no item (0: the last attendance week's empty
    /// second prize) is dropped.
    /// </summary>
    public List<MailData> Get_MailList()
    {
        mailItemList.RemoveAll(mail => mail.key == 0);

        List<MailData> mailList = new List<MailData>();
        for (int i = 0; i < mailItemList.Count; i++)
        {
            mailList.Add(new MailData(mailItemList[i].key, mailItemList[i].value));
        }
        return mailList;
    }

    /// <summary>
    /// Takes out a mail whose item was received (one of the same item and title) and saves.
    /// </summary>
    public void Progress_RemoveMail(MailData mailData)
    {
        for (int i = 0; i < mailItemList.Count; i++)
        {
            if (mailItemList[i].key == mailData.Get_ItemKey() && mailItemList[i].value == mailData.Get_MailTitleKey())
            {
                mailItemList.RemoveAt(i);
                ItemDB.Progress_Save();
                return;
            }
        }
    }

    #endregion

    #region Boss

    // 이긴 월드 그랑프리 보스들 (이긴 순서)
    public List<WorldGrandPrixBossData> Get_BossClearList()
    {
        List<WorldGrandPrixBossData> list = new List<WorldGrandPrixBossData>();
        for (int i = 0; i < bossClearList.Count; i++)
        {
            WorldGrandPrixBossData bossData = TableManager.GetInstance().GetWorldGrandPrixBossData(bossClearList[i]);
            if (bossData != null)
            {
                list.Add(bossData);
            }
        }
        return list;
    }

    #endregion
}
