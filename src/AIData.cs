using System.Collections.Generic;

/// <summary>
/// One AI rider (Data/AIData): rivals of the normal race (index below 29000001, listed by the
/// player level they face) and the World Grand Prix bosses (29000001 on). It holds the stat indexes
/// into the in-game stat table, the skills it may use at each ground height (slots 0 to 10), its
/// icons and the model and material path of each wear and bike part. A wear part the data marks
/// "0" has an empty path, so the rider wears its body's basic part there.
/// </summary>
public class AIData
{
    public int iAIIndex;
    public string aiName;
    public int iVsPlayerLv;

    // 능력치 인덱스 (InGameStatData)
    public int iSpeedIdx;
    public int iZToHIdx;
    public int runSpeedIndex;
    public int jumpIndex;
    public int maxBoosterIndex;
    public int boosterChargeIndex;

    // 지형 높이별 스킬 (슬롯 0 ~ 10)
    public Dictionary<int, AISkillInfo> highSkillInfoDic = new Dictionary<int, AISkillInfo>();
    public Dictionary<int, AISkillInfo> middleSkillInfoDic = new Dictionary<int, AISkillInfo>();
    public Dictionary<int, AISkillInfo> lowSkillInfoDic = new Dictionary<int, AISkillInfo>();

    public string strBossIconA = string.Empty;
    public string strBossIconB = string.Empty;
    public string strBossIconC = string.Empty;

    public int iBodyID;

    // 의상
    public string helmatPath;
    public string helmatTexturePath;
    public string jerseyPath;
    public string jerseyTexturePath;
    public string pantsPath;
    public string pantsTexturePath;
    public string glovesPath;
    public string glovesTexturePath;
    public string shoesPath;
    public string shoesTexturePath;
    public string safePadPath;
    public string safePadTexturePath;

    // 자전거
    public string bFramePath;
    public string bFrameTexturePath;
    public string bSusPath;
    public string bSusTexturePath;
    public string bGearPath;
    public string bGearTexturePath;
    public string bFrontWheelPath;
    public string bFrontWheelTexturePath;
    public string bRearWheelPath;
    public string bRearWheelTexturePath;
    public string bSaddlePath;
    public string bSaddleTexturePath;

    /// <summary>
    /// The AI rider prefab of the body, beside the player's rider prefabs in Prefabs/RiderRace and
    /// named the same way (st, de, ma); an unknown body rides Steve's, as the player's does.
    /// </summary>
    public string Get_AIPrefabPath()
    {
        switch (iBodyID)
        {
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA: return "Prefabs/RiderRace/de_Base_AI_Syneza";
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE: return "Prefabs/RiderRace/ma_Base_AI_Marie";
            default: return "Prefabs/RiderRace/st_Base_AI_Steve";
        }
    }
}

/// <summary>
/// One skill slot of an AI: the ground height it is used at, the skill, its tier and the rate at
/// which the AI uses it.
/// </summary>
public class AISkillInfo
{
    public SKILL_HEIGHT skillHeight;
    public int iSkillID;
    public int iSkillTier;
    public int iSkillRate;
}
