using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A character's tricks (CharacterDB.skillManager, saved with the character) or one race player's
/// (PlayerRaceData.skillManager). The learned tricks are kept by their item id (20900001 to
/// 20900010, the SteveSkill values); a trick not learned reads with item id and uID -1 and tier 0.
/// In the race, a jump opens the trick input (SkillStart): the buttons pressed in the air
/// (Progress_InputSkillKey) make a command, and the learned trick with that command is played by
/// the rider. Partial: the skill screen's members (tiers, learning) belong beside these.
/// </summary>
[System.Serializable]
public partial class SkillManager
{
    // 입력 아이콘이 4개가 되면 HUD 가 줄을 비우듯 입력도 처음부터 (PlayerUI.CheckInputSkillCount)
    private const int MAX_INPUT_COUNT = 4;

    // 배운 스킬 (저장)
    [SerializeField] private List<SkillDataInfo> skillDataInfoList = new List<SkillDataInfo>();
    private Dictionary<int, SkillDataInfo> skillDataInfoDic = null;

    // 레이스 중 스킬 입력 (저장 안 함)
    [System.NonSerialized] private bool isInputOpen = false;
    [System.NonSerialized] private bool isTimeLimit = false;
    [System.NonSerialized] private float inputEndTime = 0f;
    [System.NonSerialized] private PlayerNum inputPlayerNum = PlayerNum.Player_Num1;
    [System.NonSerialized] private List<int> inputKeyList = new List<int>();

    #region Learned skills

    /// <summary>
    /// The learned tricks by their item id.
    /// </summary>
    public Dictionary<int, SkillDataInfo> dicSkillDataInfo
    {
        get
        {
            if (skillDataInfoDic == null)
            {
                skillDataInfoDic = new Dictionary<int, SkillDataInfo>();
                for (int i = 0; i < skillDataInfoList.Count; i++)
                {
                    skillDataInfoDic[skillDataInfoList[i].iItemID] = skillDataInfoList[i];
                }
            }
            return skillDataInfoDic;
        }
    }

    public bool Check_SkillHave(int skillItemID)
    {
        return dicSkillDataInfo.ContainsKey(skillItemID);
    }

    /// <summary>
    /// A learned trick's data; a trick not learned gives item id and uID -1 and tier 0.
    /// </summary>
    public SkillDataInfo Get_SkillDataInfo(int skillItemID)
    {
        SkillDataInfo info;
        if (dicSkillDataInfo.TryGetValue(skillItemID, out info))
        {
            return info;
        }

        info = new SkillDataInfo();
        info.iItemID = -1;
        info.iItemUID = -1;
        info.iSkillTier = 0;
        info.skill = SteveSkill.SKILL_NONE;
        info.strAniTriggerName = string.Empty;
        return info;
    }

    /// <summary>
    /// Every trick at tier 1 (the race's own player data, so that any command can be entered).
    /// </summary>
    public void Init_AllSkillObtain()
    {
        for (int skillID = (int)SteveSkill.SKILL_01; skillID <= (int)SteveSkill.SKILL_10; skillID++)
        {
            if (!Check_SkillHave(skillID))
            {
                Set_SkillDataInfo(Create_SkillDataInfo(skillID, 1));
            }
        }
    }

    /// <summary>
    /// A trick's data as it is learned: its item id, uID (the same id, tricks are not copies),
    /// tier, the trick and the rider's animator trigger that plays it ("SteveSkill01Trigger"…).
    /// </summary>
    private static SkillDataInfo Create_SkillDataInfo(int skillItemID, int tier)
    {
        SkillDataInfo info = new SkillDataInfo();
        info.iItemID = skillItemID;
        info.iItemUID = skillItemID;
        info.iSkillTier = tier;
        info.skill = (SteveSkill)skillItemID;
        info.strAniTriggerName = string.Format("SteveSkill{0:00}Trigger", skillItemID - (int)SteveSkill.SKILL_NONE);
        return info;
    }

    // 배운 스킬 추가 / 갱신
    private void Set_SkillDataInfo(SkillDataInfo info)
    {
        for (int i = 0; i < skillDataInfoList.Count; i++)
        {
            if (skillDataInfoList[i].iItemID == info.iItemID)
            {
                skillDataInfoList[i] = info;
                dicSkillDataInfo[info.iItemID] = info;
                return;
            }
        }

        skillDataInfoList.Add(info);
        dicSkillDataInfo[info.iItemID] = info;
    }

    #endregion

    #region Commands

    /// <summary>
    /// The command of each trick in INPUT_KEY digits (1 left, 2 right), as the skill screen's
    /// preview shows it (PreviewCommand): 2 or 4 keys, the popup's two arrow rows. No command is
    /// the start of another, so the first command completed is the only one it can be. 02 is the
    /// tutorial's left, left.
    /// </summary>
    public static SkillCommand Get_SkillCommand(SteveSkill skill)
    {
        switch (skill)
        {
            case SteveSkill.SKILL_01: return Create_Command(12);
            case SteveSkill.SKILL_02: return Create_Command(11);
            case SteveSkill.SKILL_03: return Create_Command(2111);
            case SteveSkill.SKILL_04: return Create_Command(2112);
            case SteveSkill.SKILL_05: return Create_Command(2121);
            case SteveSkill.SKILL_06: return Create_Command(2122);
            case SteveSkill.SKILL_07: return Create_Command(2211);
            case SteveSkill.SKILL_08: return Create_Command(2212);
            case SteveSkill.SKILL_09: return Create_Command(2221);
            case SteveSkill.SKILL_10: return Create_Command(2222);
        }
        return new SkillCommand();
    }

    private static SkillCommand Create_Command(int key)
    {
        SkillCommand command = new SkillCommand();
        command.key = key;
        command.length = key.ToString().Length;
        return command;
    }

    #endregion

    #region Race input

    /// <summary>
    /// Opens player 1's trick input for the jump (the rider's take-off); it stays open while the
    /// rider is in the air and has not started a trick.
    /// </summary>
    public void SkillStart()
    {
        SkillStart(PlayerNum.Player_Num1);
    }

    /// <summary>
    /// Opens a player's trick input for the jump.
    /// </summary>
    public void SkillStart(PlayerNum playerNum)
    {
        Open_Input(playerNum, false, 0f);
    }

    /// <summary>
    /// Opens player 1's trick input for the given time, in the air or not (the tutorial's scripted
    /// input).
    /// </summary>
    public void SkillStart(float inputTime)
    {
        Open_Input(PlayerNum.Player_Num1, true, inputTime);
    }

    private void Open_Input(PlayerNum playerNum, bool timeLimit, float inputTime)
    {
        inputPlayerNum = playerNum;
        isInputOpen = true;
        isTimeLimit = timeLimit;
        inputEndTime = Time.time + inputTime;
        inputKeyList.Clear();

        PlayerUI playerUI = Get_PlayerUI();
        if (playerUI != null)
        {
            playerUI.ShowSkillInput(false);
        }
    }

    /// <summary>
    /// A race button pressed (INPUT_KEY). Counted only while the trick input is open; it is shown
    /// on the HUD, and once the keys make the command of a learned trick the rider plays it and the
    /// input closes.
    /// </summary>
    public void Progress_InputSkillKey(int key)
    {
        RiderControll rider = Get_Rider();
        if (!Check_InputOpen(rider))
        {
            return;
        }

        inputKeyList.Add(key);

        PlayerUI playerUI = Get_PlayerUI();
        if (playerUI != null)
        {
            playerUI.CreatSkillInputUI(key);
        }

        // 튜토리얼 레이스에서는 튜토리얼이 가르치는 트릭 (02) 도, 배우지 않았어도 쓸 수 있다
        List<SkillDataInfo> skills = new List<SkillDataInfo>(dicSkillDataInfo.Values);
        if (DownHillRider.Instance.Check_GameMode(RIDING_GAME_MODE.TUTORIAL))
        {
            skills.Add(Create_SkillDataInfo((int)SteveSkill.SKILL_02, 1));
        }

        int command = Get_InputCommand();
        foreach (SkillDataInfo skill in skills)
        {
            SkillCommand skillCommand = Get_SkillCommand(skill.skill);
            if (skillCommand.length == inputKeyList.Count && skillCommand.key == command)
            {
                Close_Input();
                rider.Progress_StartSkill(skill);
                return;
            }
        }

        if (inputKeyList.Count >= MAX_INPUT_COUNT)
        {
            inputKeyList.Clear();
        }
    }

    private bool Check_InputOpen(RiderControll rider)
    {
        if (!isInputOpen || rider == null)
        {
            return false;
        }

        bool isOpen = rider.skill == SteveSkill.SKILL_NONE &&
            (isTimeLimit ? Time.time <= inputEndTime : rider.Check_IsAir());

        if (!isOpen)
        {
            Close_Input();
        }
        return isOpen;
    }

    private void Close_Input()
    {
        isInputOpen = false;
        inputKeyList.Clear();
    }

    // 입력한 키를 한 자리씩 이어 붙인 커맨드 (왼쪽, 오른쪽, 왼쪽 → 121)
    private int Get_InputCommand()
    {
        int command = 0;
        for (int i = 0; i < inputKeyList.Count; i++)
        {
            command = command * 10 + inputKeyList[i];
        }
        return command;
    }

    private RiderControll Get_Rider()
    {
        if (DownHillRider.Instance == null)
        {
            return null;
        }

        PlayerRaceData data = DownHillRider.Instance.GetPlayerData(inputPlayerNum);
        return data != null ? data.GetRider : null;
    }

    private PlayerUI Get_PlayerUI()
    {
        if (PlayUIManager.Instance == null)
        {
            return null;
        }
        return PlayUIManager.Instance.Get_PlayerUI((int)inputPlayerNum - 1);
    }

    #endregion
}
