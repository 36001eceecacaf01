/*
 * Shows one achievement row for the statistics key set in the Inspector. It reads the player's
 * current rank and progress for that key from CharacterDB and the goal for that rank from the
 * table, then fills in the tier stars, back colour, reward amount, progress bar, title and count
 * labels. Refresh_PrefabInfo is the single entry point and must run before Button_GetReward,
 * because it stores the CharacterDB the button uses. Claiming a reward goes through CharacterDB
 * and then redraws the row, so a new rank shows at once.
 */
using UnityEngine;

public class AchievementPrefab : MonoBehaviour {

    [Header("업적 백 색상 티어별 할당")]
    [SerializeField] Color[] rankTierColors;
    [Header("업적 키")]
    [SerializeField] E_STATISTICS_KEY achievementKey;
    [Header("업적 정보 관련")]
    [SerializeField] UILabel titleLabel;
    [SerializeField] UILabel contentsLabel;

    [Header("업적 진행도 관련")]
    [SerializeField] UISlider progressSlider;
    [SerializeField] UILabel progressLabel;

    [Header("업적 이미지 별")]
    [SerializeField] UISprite[] achievementTier;

    [Header("업적 이미지 관련")]
    [SerializeField] UISprite achievementSprite;
    [SerializeField] UISprite achievementBackSprite;

    [Header("업적 보상관련")]
    [SerializeField] UILabel achievementRewardLabel;

    [Header("비활성화 콜라이더")]
    [SerializeField] GameObject blockPanel;

    /// <summary>
    /// Set by Refresh_PrefabInfo and reused by Check_DisableActive and Button_GetReward.
    /// </summary>
    CharacterDB charDB;

    public void Refresh_PrefabInfo(CharacterDB tCharDB)
    {
        charDB = tCharDB;

        // 스킬 개수 체크 
        if(achievementKey== E_STATISTICS_KEY.KEY_SKILL_LEAN)
        {
            int skillCount = charDB.skillManager.dicSkillDataInfo.Count;
            int tCount = (int)charDB.Get_StatisticsData(achievementKey);

            if (skillCount > tCount)
                charDB.Add_StatisticsValue(E_STATISTICS_KEY.KEY_SKILL_LEAN, skillCount - tCount);
        }
        
        // The goal and reward shown are those of the entry at the player's current rank in
        // achievementRewards, so the rank works as a zero-based index into that list.
        var achievementData = TableManager.GetInstance().Get_AchievementData(achievementKey);
        var achievementRank = charDB.Get_AchievementRank(achievementKey);

        var myProgress = (int)charDB.Get_StatisticsData(achievementKey);
        var End_Progress = achievementData.achievementRewards[achievementRank].goalCount;

        achievementRewardLabel.text = Get_Reward(achievementData.achievementRewards[achievementRank]);

        Refresh_AchievementStarLevel(achievementRank);

        // Progress is capped at the goal, so the count label never exceeds it and the bar stops at
        // full; 12 against a goal of 10 shows 10/10 and 100.0%.
        if (myProgress >= End_Progress)
        {
            myProgress = End_Progress;
        }

        // Float division gives a 0 to 1 fraction; 3 of 8 is 0.375, shown as 37.5% with one
        // decimal.
        progressSlider.value = myProgress / (float)End_Progress;
        progressLabel.text = string.Format("{0:f1}%", progressSlider.value * 100);
        // The blocking panel covers the row whenever CharacterDB reports that this key's reward
        // cannot be obtained.
        blockPanel.SetActive(Check_DisableActive());

        // The title takes the goal count as its format argument, while contentsLabel below uses
        // the capped progress.
        titleLabel.Set_TextFormat(Get_AchievementTitleKey(achievementKey), End_Progress);
        contentsLabel.text = string.Format("{0}/{1}", myProgress, End_Progress);

        achievementBackSprite.color = rankTierColors[achievementRank];
    }

    /// <summary>
    /// Formats only the reward amount with an X prefix, so 50 becomes X50; the reward type is not
    /// shown here.
    /// </summary>
    string Get_Reward(AchievementGoalInfo info)
    {
        return string.Format("X{0}", info.rewardAmount);
    }

    /// <summary>
    /// Walks every star, so stars above the rank are switched off again when a row is redrawn at a
    /// lower rank.
    /// </summary>
    void Refresh_AchievementStarLevel(int rank)
    {
        for(int i = 0; i < achievementTier.Length; i++)
        {
            achievementTier[i].spriteName = i <= rank ? "icon-Star_on" : "icon-Star_off";
        }
    }
    
    /// <summary>
    /// True means block the row, which is the case when CharacterDB says the reward cannot be
    /// obtained.
    /// </summary>
    bool Check_DisableActive()
    {
        return !charDB.Check_AchievementRewarCanObtain(achievementKey);
    }

    /// <summary>
    /// Hands the claim to CharacterDB, then redraws with the same CharacterDB so the goal, reward,
    /// stars and colour of the next rank appear.
    /// </summary>
    public void Button_GetReward()
    {
        charDB.Progress_ObtainAchievementReward(achievementKey);
        Refresh_PrefabInfo(charDB);
    }

    /// <summary>
    /// Maps a statistics key to the integer passed to titleLabel.Set_TextFormat; keys not listed,
    /// such as KEY_RACE_TOTAL, fall through to 0.
    /// </summary>
    public int Get_AchievementTitleKey(E_STATISTICS_KEY key)
    {
        switch (key)
        {
            case E_STATISTICS_KEY.KEY_RACE_1st:
                return 60002162;
            case E_STATISTICS_KEY.KEY_RACE_2nd:
                return 60002163;
            case E_STATISTICS_KEY.KEY_RACE_3rd:
                return 60002164;
            case E_STATISTICS_KEY.KEY_RACE_4th:
                return 60002165;
            case E_STATISTICS_KEY.KEY_WGP_BOSS_CLEAR_COUNT:
                return 60002166;
            case E_STATISTICS_KEY.KEY_WGP_WIN:
                return 60002167;
            case E_STATISTICS_KEY.KEY_SKILL_LEAN:
                return 60002168;
            case E_STATISTICS_KEY.KEY_SKILL_ENCHANT_MAX:
                return 60002169;
            case E_STATISTICS_KEY.KEY_ITEM_D_OBTAIN:
                return 60002170;
            case E_STATISTICS_KEY.KEY_ITEM_C_OBTAIN:
                return 60002171;
            case E_STATISTICS_KEY.KEY_ITEM_B_OBTAIN:
                return 60002172;
            case E_STATISTICS_KEY.KEY_ITEM_A_OBTAIN:
                return 60002173;
            case E_STATISTICS_KEY.KEY_ITEM_S_OBTAIN:
                return 60002174;
            case E_STATISTICS_KEY.KEY_ITEM_SS_OBTAIN:
                return 60002175;
            case E_STATISTICS_KEY.KEY_ITEM_SET_OBTAIN:
                return 60002176;
            case E_STATISTICS_KEY.KEY_ITEM_B_MAX_ENCHANT:
                return 60002177;
            case E_STATISTICS_KEY.KEY_ITEM_A_MAX_ENCHANT:
                return 60002178;
            case E_STATISTICS_KEY.KEY_ITEM_S_MAX_ENCHANT:
                return 60002179;
            case E_STATISTICS_KEY.KEY_ITEM_SS_MAX_ENCHANT:
                return 60002180;
            case E_STATISTICS_KEY.KEY_ACTIVE_CONSUM_OBTAIN:
                return 60002181;
            case E_STATISTICS_KEY.KEY_PASSIVE_CONSUM_OBTAIN:
                return 60002182;
            case E_STATISTICS_KEY.KEY_ENCHANT_OBTAIN:
                return 60002183;
            case E_STATISTICS_KEY.KEY_GOLD_OBTAIN:
                return 60002184;
            case E_STATISTICS_KEY.KEY_BOX_BRONZE_OBTAIN:
                return 60002185;
            case E_STATISTICS_KEY.KEY_BOX_SILVER_OBTAIN:
                return 60002186;
            case E_STATISTICS_KEY.KEY_BOX_GOLD_OBTAIN:
                return 60002187;
            case E_STATISTICS_KEY.KEY_BOX_CRYSTAL_OBTAIN:
                return 60002188;
            case E_STATISTICS_KEY.KEY_BOX_DIAMOND_OBTAIN:
                return 60002189;
            case E_STATISTICS_KEY.KEY_TASK_OFFICE:
                return 60002190;
            case E_STATISTICS_KEY.KEY_TASK_GYM:
                return 60002191;
            case E_STATISTICS_KEY.KEY_TASK_HOME:
                return 60002192;
            case E_STATISTICS_KEY.KEY_DAYIL_QUEST_COMPLETE:
                return 60002193;
        }
        return 0;
    }

}
