using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The race's side of a character: its tricks, the consumables it spends in a race (those the
/// inventory set in useActiveItem / usePassiveItem), the World Grand Prix bosses it has beaten, its
/// best free-mode time, the random boxes a race pays (up to five held) and the mail a boss's first
/// defeat sends.
/// </summary>
public partial class CharacterDB
{
    // 랜덤 박스 보관 칸
    private const int MAX_RANDOM_BOX = 5;

    // 배운 스킬 (레이스의 트릭 입력, 스킬 화면)
    public SkillManager skillManager = new SkillManager();

    // 이긴 월드 그랑프리 보스
    [SerializeField] private List<int> bossClearList = new List<int>();
    // 보관 중인 랜덤 박스 (박스 아이템 ID)
    [SerializeField] private List<int> randomBoxList = new List<int>();
    // 받은 우편 (아이템 ID, 제목 텍스트 키)
    [SerializeField] private List<SaveIntPair> mailItemList = new List<SaveIntPair>();
    // 자유 모드 최고 기록 (ms, 0 이면 없음)
    [SerializeField] private long freeModeRecord = 0;

    #region Consumable

    /// <summary>
    /// Spends one of the active item taken into the race; false (nothing spent) when none is left.
    /// The last one spent leaves the slot empty.
    /// </summary>
    public bool Process_SpendActiveItem()
    {
        if (!Process_SpendConsumable(useActiveItem))
        {
            return false;
        }

        Progress_AddStatistics(E_STATISTICS_KEY.KEY_ACTIVE_CONSUM_USE, 1);
        if (Get_StackCount(useActiveItem) <= 0)
        {
            useActiveItem = 0;
        }
        return true;
    }

    /// <summary>
    /// Spends one of the passive item taken into the race; false (nothing spent) when none is left.
    /// </summary>
    public bool Process_SpendPassiveItem()
    {
        if (!Process_SpendConsumable(usePassiveItem))
        {
            return false;
        }

        Progress_AddStatistics(E_STATISTICS_KEY.KEY_PASSIVE_CONSUM_USE, 1);
        if (Get_StackCount(usePassiveItem) <= 0)
        {
            usePassiveItem = 0;
        }
        return true;
    }

    private bool Process_SpendConsumable(int itemKey)
    {
        if (itemKey == 0 || Get_StackCount(itemKey) <= 0)
        {
            return false;
        }
        return Process_SpendStackItem(itemKey, 1);
    }

    #endregion

    #region Race

    /// <summary>
    /// A race run to its result: a single race records the stage's result (ChapterManager), and the
    /// character's data, with the race's rewards, is saved.
    /// </summary>
    public void Progress_RaceFinish()
    {
        // 싱글 레이스는 스테이지 결과 (별, 기록, 다음 스테이지 열기)
        if (GameStruct.Instance.Check_GameMode(RIDING_GAME_MODE.PVE_4PLAYER))
        {
            PlayerRaceData player = DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1);
            Progress_StageClear(GameStruct.Instance.chapterIndex, GameStruct.Instance.stageIndex,
                player.Get_ResultRank(), player.Get_ResultTime());
        }
        ItemDB.Progress_Save();
    }

    /// <summary>
    /// Whether the boss is beaten; an id with no boss row (the one before the first boss) counts as
    /// beaten, so the first boss can be challenged.
    /// </summary>
    public bool Check_BossClear(int bossID)
    {
        return bossClearList.Contains(bossID) || TableManager.GetInstance().GetWorldGrandPrixBossData(bossID) == null;
    }

    public void Set_BossClear(WorldGrandPrixBossData bossData)
    {
        if (bossData == null || bossClearList.Contains(bossData.iBossID))
        {
            return;
        }
        bossClearList.Add(bossData.iBossID);
    }

    /// <summary>
    /// A free run's time: kept when it beats the best so far.
    /// </summary>
    public void Set_FreeModeRecord(long milliseconds)
    {
        if (milliseconds <= 0)
        {
            return;
        }

        if (freeModeRecord == 0 || milliseconds < freeModeRecord)
        {
            freeModeRecord = milliseconds;
        }
    }

    // 최고 기록 "분:초:1/100초", 기록이 없으면 "--:--:--"
    public string Get_FreeModeRecord()
    {
        if (freeModeRecord <= 0)
        {
            return "--:--:--";
        }
        return PlayUIManager.Get_TimeString(freeModeRecord);
    }

    #endregion

    #region Random box / Mail

    // 보관 중인 랜덤 박스 수 (최대 5)
    public int Get_RandomBoxAmount()
    {
        return randomBoxList.Count;
    }

    /// <summary>
    /// Puts a random box (10800001 to 10800005) in a free slot; false when all five are taken.
    /// </summary>
    internal bool Process_ObtainRandomBox(int boxID)
    {
        if (randomBoxList.Count >= MAX_RANDOM_BOX)
        {
            return false;
        }

        randomBoxList.Add(boxID);
        Progress_AddStatistics(Get_BoxObtainStatisticsKey(boxID), 1);
        return true;
    }

    private static E_STATISTICS_KEY Get_BoxObtainStatisticsKey(int boxID)
    {
        switch ((TYPE_KEY)boxID)
        {
            case TYPE_KEY.ITEM_RANDOMBOX_SILVER: return E_STATISTICS_KEY.KEY_BOX_SILVER_OBTAIN;
            case TYPE_KEY.ITEM_RANDOMBOX_GOLD: return E_STATISTICS_KEY.KEY_BOX_GOLD_OBTAIN;
            case TYPE_KEY.ITEM_RANDOMBOX_CRYSTAL: return E_STATISTICS_KEY.KEY_BOX_CRYSTAL_OBTAIN;
            case TYPE_KEY.ITEM_RANDOMBOX_DIAMOND: return E_STATISTICS_KEY.KEY_BOX_DIAMOND_OBTAIN;
        }
        return E_STATISTICS_KEY.KEY_BOX_BRONZE_OBTAIN;
    }

    /// <summary>
    /// An item sent to the mailbox with its title (a text key), to be taken from there; saved at once.
    /// </summary>
    public void Progress_ObtainMail(int itemID, int titleTextKey)
    {
        mailItemList.Add(new SaveIntPair { key = itemID, value = titleTextKey });
        ItemDB.Progress_Save();
    }

    #endregion
}
