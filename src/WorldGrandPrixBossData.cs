/// <summary>
/// One stage of the World Grand Prix (Data/WorldGrandPrixBoss), keyed by its boss id, 29000001 to
/// 29000028, which is also the AI row of the boss. Stages come three to a trophy: trophy 1 is
/// 29000026 to 29000028 up to trophy 9 with 29000002 to 29000004, and 29000001 alone is trophy 10,
/// the grand master.
/// </summary>
[System.Serializable]
public class WorldGrandPrixBossData
{
    private const int FIRST_BOSS_ID = 29000001;
    private const int LAST_BOSS_ID = 29000028;
    private const int LAST_NAMED_BOSS_ID = 29000010;

    public int iBossID;
    public int iBossNameID;             // 보스 이름 ID (이름 있는 보스 29000001 ~ 29000010)
    public int iBossLv;
    public int iBossCommentID;
    public int iBossLvCap;
    public int iChallengeCost;          // 도전 비용 재화 (아이템 ID)
    public int iChallengeCostVal;       // 도전 비용

    public RewardInfo clearReward;      // 첫 클리어 보상
    public RewardInfo repeatReward;     // 반복 클리어 보상

    /// <summary>
    /// The stage's map, 0 to 9, told by the boss it names: the ten named bosses 29000010 (map 0)
    /// to 29000001 (map 9) each race on their own map, so the index is 29000010 - iBossNameID,
    /// the inverse of GlobalDataManager.Get_BossNameKey. A name id outside the ten gives -1.
    /// </summary>
    public int Get_MapIndex()
    {
        if (iBossNameID < FIRST_BOSS_ID || iBossNameID > LAST_NAMED_BOSS_ID) return -1;
        return LAST_NAMED_BOSS_ID - iBossNameID;
    }

    /// <summary>
    /// The scene of the stage's map, "World_0" to "World_9"; empty for an unknown stage.
    /// </summary>
    public string Get_MapName()
    {
        int mapIndex = Get_MapIndex();
        if (mapIndex < 0) return string.Empty;
        return "World_" + mapIndex;
    }

    /// <summary>
    /// The trophy slot, 0 to 9 (trophy 1 to 10); an unknown stage gives 0.
    /// </summary>
    public int Get_League()
    {
        return Get_TrophyOrder() - 1;
    }

    /// <summary>
    /// The trophy badge sprite, "Icon_{trophy}_{medal}": within a trophy the stage id % 3 picks the
    /// medal (1 gold, 2 silver, 0 bronze), and the grand master stage has "Icon_10_Gold".
    /// </summary>
    public string Get_TropyBadgeName()
    {
        if (iBossID == FIRST_BOSS_ID) return "Icon_10_Gold";

        string medalType = "Bronze";
        switch (iBossID % 3)
        {
            case 0: medalType = "Bronze"; break;
            case 2: medalType = "Silver"; break;
            case 1: medalType = "Gold"; break;
        }
        return string.Format("Icon_{0}_{1}", Get_TrophyOrder(), medalType);
    }

    // 트로피 순서 1 ~ 10 (29000026~28 → 1, ..., 29000002~04 → 9, 29000001 → 10)
    private int Get_TrophyOrder()
    {
        if (iBossID < FIRST_BOSS_ID || iBossID > LAST_BOSS_ID) return 1;
        return 10 - (iBossID - FIRST_BOSS_ID + 2) / 3;
    }
}

/// <summary>
/// A reward: the item (e.g. a random box id) and how many.
/// </summary>
[System.Serializable]
public class RewardInfo
{
    public int iRewardIdx;
    public int iRewardVal;
}
