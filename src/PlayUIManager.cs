using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The race scene's UI hub: each player's HUD (PlayerUI), the start countdown, the pause menu, the
/// live rank and timer, and at the end the result: the rows in rank order on the result panel, the
/// rank's race reward (gold and exp of Data/Reward by the stage level, 1st to 3rd) paid into the
/// character, then the HUD's result screen (ResultUI: box, statistics).
/// </summary>
public class PlayUIManager : MonoBehaviour
{
    private static PlayUIManager instance = null;

    [Header("플레이어 HUD (1P ~ 4P)")]
    [SerializeField] private PlayerUI[] playerUIs;

    [Header("출발 카운트")]
    [SerializeField] private TraffocCountMgr trafficCountMgr;

    [Header("일시정지 메뉴")]
    [SerializeField] private GameObject pauseMenu;

    [Header("결과 보상 (골드, 경험치)")]
    [SerializeField] private RewardSet goldRewardSet;
    [SerializeField] private RewardSet expRewardSet;

    /// <summary>
    /// Each rider's rank weight: the number of the last rank marker it passed (DownHillRider adds
    /// every rider at 0).
    /// </summary>
    public Dictionary<PlayerNum, int> dicRaceRankWeight = new Dictionary<PlayerNum, int>();

    private bool isStopwatchPaused = false;
    private bool isResultShow = false;

    // 결과 한 줄
    private class ResultRow
    {
        public PlayerNum playerNum;
        public int typeID;
        public ResultRank rank;
        public long time;
    }

    public static PlayUIManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<PlayUIManager>();
            }
            return instance;
        }
    }

    #region 라이프 사이클

    void Awake()
    {
        instance = this;

        if (pauseMenu != null)
        {
            pauseMenu.SetActive(false);
        }
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    void Update()
    {
        DownHillRider downHillRider = DownHillRider.Instance;
        if (downHillRider == null)
        {
            return;
        }

        if (downHillRider.Check_RacingState(RacingState.Raicng_Riding))
        {
            SetRankUI();
            Refresh_SpeedLabel();
        }
        else if (downHillRider.Check_RacingState(RacingState.Racing_Ending) && !isResultShow)
        {
            Progress_ShowRaceResult();
        }
    }

    #endregion

    #region 초기화

    public PlayerUI Get_PlayerUI(int index)
    {
        if (index < 0 || index >= playerUIs.Length)
        {
            return null;
        }
        return playerUIs[index];
    }

    /// <summary>
    /// After the riders are made: each HUD gets its player, the passive item is used, and the
    /// countdown starts (in the tutorial the tutorial starts it: PlayTrafficEffect).
    /// </summary>
    public void Init_PlayUI()
    {
        DownHillRider downHillRider = DownHillRider.Instance;

        for (int i = 0; i < downHillRider.GetRiderCount(); i++)
        {
            PlayerUI playerUI = Get_PlayerUI(i);
            PlayerRaceData data = downHillRider.GetPlayerData(i);
            if (playerUI == null || data == null)
            {
                continue;
            }

            playerUI.SetPlayer(data);
            playerUI.Set_PlayUIActive(true);
            playerUI.SetResultPanel(false);
            playerUI.Progress_UsePassiveItem();
        }

        downHillRider.Set_RacingStateChange(RacingState.Racing_Start);

        if (downHillRider.Check_GameMode(RIDING_GAME_MODE.TUTORIAL))
        {
            trafficCountMgr.gameObject.SetActive(false);
        }
        else
        {
            PlayTrafficEffect();
        }
    }

    #endregion

    #region 출발

    // 3, 2, 1, GO!
    public void PlayTrafficEffect()
    {
        trafficCountMgr.gameObject.SetActive(true);
        trafficCountMgr.Progress_CountDownStart();
    }

    // GO!: 레이스 시작
    public void EndTrafficGameGo()
    {
        DownHillRider.Instance.Set_RacingStateChange(RacingState.Raicng_Riding);
    }

    public void Progress_TutorialUIActive()
    {
        for (int i = 0; i < playerUIs.Length; i++)
        {
            if (playerUIs[i] != null)
            {
                playerUIs[i].Set_PlayUIActive(true);
            }
        }
    }

    #endregion

    #region 일시정지

    /// <summary>
    /// Stops (or resumes) the game's time, and the race clock with it.
    /// </summary>
    public void GamePause(bool pause)
    {
        Time.timeScale = pause ? 0f : 1f;

        DownHillRider downHillRider = DownHillRider.Instance;
        if (downHillRider == null || downHillRider.sw == null)
        {
            return;
        }

        if (pause && downHillRider.sw.IsRunning)
        {
            downHillRider.sw.Stop();
            isStopwatchPaused = true;
        }
        else if (!pause && isStopwatchPaused)
        {
            downHillRider.sw.Start();
            isStopwatchPaused = false;
        }
    }

    // 주행 중에만 일시정지 메뉴
    public void Button_PopupPauseMenu()
    {
        DownHillRider downHillRider = DownHillRider.Instance;
        if (downHillRider == null || !downHillRider.Check_RacingState(RacingState.Raicng_Riding) || isResultShow)
        {
            return;
        }

        pauseMenu.SetActive(true);
        GamePause(true);
    }

    public void Button_Return()
    {
        pauseMenu.SetActive(false);
        GamePause(false);
    }

    #endregion

    #region 씬 이동

    public void Button_ReStart()
    {
        GamePause(false);
        ItemDB.Progress_Save();
        DownHillRider.Instance.PushRestartGame();
    }

    public void Button_GoHome()
    {
        GamePause(false);
        ItemDB.Progress_Save();
        StartCoroutine(DownHillRider.Instance.GoHomeScene());
    }

    /// <summary>
    /// Home, where the stage after this one is shown next.
    /// </summary>
    public void Button_NextStage()
    {
        GlobalDataManager globalData = GlobalDataManager.GetInstance();
        globalData.Set_CurrentChapterAndStage(GameStruct.Instance.chapterIndex, GameStruct.Instance.stageIndex);
        globalData.goNextStage = true;

        Button_GoHome();
    }

    #endregion

    #region 순위 / 시간 / 속도

    /// <summary>
    /// Each player's HUD shows the player's place now: a finished rider keeps its finish rank, the
    /// others are ordered behind them by the last rank marker passed, then by how near they are to
    /// the next one.
    /// </summary>
    public void SetRankUI()
    {
        DownHillRider downHillRider = DownHillRider.Instance;

        for (int i = 0; i < downHillRider.GetRiderCount(); i++)
        {
            PlayerUI playerUI = Get_PlayerUI(i);
            PlayerRaceData data = downHillRider.GetPlayerData(i);
            if (playerUI == null || data == null)
            {
                continue;
            }

            playerUI.InitRankUI(Get_CurrentRank(data.Get_PlayerNum()));
        }
    }

    public int Get_CurrentRank(PlayerNum playerNum)
    {
        ResultRank finishRank = Get_FinishRank(playerNum);
        if (finishRank != ResultRank.Rank_Playing)
        {
            return (int)finishRank;
        }

        int rank = 1;
        int myWeight = Get_RankWeight(playerNum);
        float myDistance = Get_DistanceToNextMarker(playerNum, myWeight);

        foreach (PlayerNum other in dicRaceRankWeight.Keys)
        {
            if (other == playerNum)
            {
                continue;
            }

            ResultRank otherRank = Get_FinishRank(other);
            if (otherRank >= ResultRank.Rank_1ST && otherRank <= ResultRank.Rank_4ST)
            {
                rank++;
                continue;
            }
            if (otherRank == ResultRank.Rank_Retire)
            {
                continue;
            }

            int otherWeight = Get_RankWeight(other);
            if (otherWeight > myWeight ||
                (otherWeight == myWeight && Get_DistanceToNextMarker(other, otherWeight) < myDistance))
            {
                rank++;
            }
        }
        return rank;
    }

    private int Get_RankWeight(PlayerNum playerNum)
    {
        int weight;
        return dicRaceRankWeight.TryGetValue(playerNum, out weight) ? weight : 0;
    }

    // 다음 랭크마커까지의 거리 (RankMarkerList 가 "RankMarker" + 번호로 이름 붙임)
    private float Get_DistanceToNextMarker(PlayerNum playerNum, int weight)
    {
        Transform racer = Get_RacerTransform(playerNum);
        GameObject nextMarker = GameObject.Find("RankMarker" + (weight + 1));
        if (racer == null || nextMarker == null)
        {
            return 0f;
        }
        return (racer.position - nextMarker.transform.position).magnitude;
    }

    private Transform Get_RacerTransform(PlayerNum playerNum)
    {
        DownHillRider downHillRider = DownHillRider.Instance;

        RGSK.OpponentControl ai;
        if (downHillRider.dicOpponetControl.TryGetValue(playerNum, out ai))
        {
            return ai != null ? ai.transform : null;
        }

        PlayerRaceData data = downHillRider.GetPlayerData(playerNum);
        return data != null ? data.Get_RacerTransform() : null;
    }

    private ResultRank Get_FinishRank(PlayerNum playerNum)
    {
        DownHillRider downHillRider = DownHillRider.Instance;

        RGSK.OpponentControl ai;
        if (downHillRider.dicOpponetControl.TryGetValue(playerNum, out ai))
        {
            return ai.Get_ResultRank();
        }

        PlayerRaceData data = downHillRider.GetPlayerData(playerNum);
        return data != null ? data.Get_ResultRank() : ResultRank.Rank_Playing;
    }

    /// <summary>
    /// The race clock on each HUD; a player who has finished keeps the finish time.
    /// </summary>
    public void UpdateRaceTimer(int riderCount, long elapsedMilliseconds)
    {
        DownHillRider downHillRider = DownHillRider.Instance;

        for (int i = 0; i < riderCount; i++)
        {
            PlayerUI playerUI = Get_PlayerUI(i);
            if (playerUI == null)
            {
                continue;
            }

            PlayerRaceData data = downHillRider.GetPlayerData(i);
            long time = (data != null && data.Check_RaceFinish()) ? data.Get_ResultTime() : elapsedMilliseconds;
            playerUI.SetTimer(Get_TimeString(time));
        }
    }

    private void Refresh_SpeedLabel()
    {
        DownHillRider downHillRider = DownHillRider.Instance;

        for (int i = 0; i < downHillRider.GetRiderCount(); i++)
        {
            PlayerUI playerUI = Get_PlayerUI(i);
            PlayerRaceData data = downHillRider.GetPlayerData(i);
            if (playerUI == null || data == null || data.GetRider == null)
            {
                continue;
            }

            playerUI.UpdateSpeedLabel((int)data.GetRider.Get_Speed());
        }
    }

    /// <summary>
    /// Minutes, seconds and hundredths: 83450 ms gives "01:23:45".
    /// </summary>
    public static string Get_TimeString(long milliseconds)
    {
        long minute = milliseconds / 60000;
        long second = (milliseconds / 1000) % 60;
        long hundredth = (milliseconds / 10) % 100;
        return string.Format("{0:00}:{1:00}:{2:00}", minute, second, hundredth);
    }

    #endregion

    #region 결과

    /// <summary>
    /// The player was still racing when the time after the winner ran out: retired.
    /// </summary>
    public void Pve4PlayerModeAIRetire()
    {
        PlayerRaceData data = DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1);
        if (data == null)
        {
            return;
        }

        if (data.Check_ResultRank(ResultRank.Rank_Playing))
        {
            data.Set_ResultRank(ResultRank.Rank_Retire);
        }

        PlayerUI playerUI = Get_PlayerUI(0);
        if (playerUI != null)
        {
            playerUI.ShowPopUpResult();
        }
    }

    /// <summary>
    /// Once, at the end of the race: the result rows in rank order, the rank's reward paid into the
    /// character (a normal race; a free run keeps its best time), then the HUD's result screen.
    /// </summary>
    public void Progress_ShowRaceResult()
    {
        if (isResultShow)
        {
            return;
        }
        isResultShow = true;

        if (pauseMenu != null)
        {
            pauseMenu.SetActive(false);
        }

        PlayerUI playerUI = Get_PlayerUI(0);
        if (playerUI == null || playerUI.Get_RaceData() == null)
        {
            return;
        }
        PlayerRaceData player = playerUI.Get_RaceData();

        Refresh_ResultPanel(playerUI.Get_ResultUI.Get_ResultPanel());

        DownHillRider downHillRider = DownHillRider.Instance;
        if (downHillRider.Check_GameMode(RIDING_GAME_MODE.PVE_4PLAYER))
        {
            Progress_ObtainRaceReward(player.Get_ResultRank());
        }
        else if (downHillRider.Check_GameMode(RIDING_GAME_MODE.FREE_MODE) && player.Check_RaceFinish())
        {
            ItemDB.Get_CharacterDB().Set_FreeModeRecord(player.Get_ResultTime());
            ItemDB.Progress_Save();
        }

        playerUI.Progress_ShowRaceResult();
    }

    // 순위 순서로 결과 줄 (도착한 라이더는 순위대로, 나머지는 리타이어 순서로 뒤에)
    private void Refresh_ResultPanel(ResultPanel resultPanel)
    {
        List<ResultRow> rowList = Get_ResultRows();

        for (int i = 0; i < rowList.Count; i++)
        {
            ResultRow row = rowList[i];
            resultPanel.Init_RiderResultData(i, row.playerNum, i + 1, Get_TimeString(row.time), row.typeID);
        }
    }

    private List<ResultRow> Get_ResultRows()
    {
        DownHillRider downHillRider = DownHillRider.Instance;
        List<ResultRow> rowList = new List<ResultRow>();

        foreach (PlayerRaceData data in downHillRider.GetPlayerDataList())
        {
            rowList.Add(new ResultRow
            {
                playerNum = data.Get_PlayerNum(),
                typeID = data.characterID,
                rank = data.Get_ResultRank(),
                time = data.Get_ResultTime(),
            });
        }

        foreach (KeyValuePair<PlayerNum, RGSK.OpponentControl> pair in downHillRider.dicOpponetControl)
        {
            AIData aiData = pair.Value.Get_AIData();
            rowList.Add(new ResultRow
            {
                playerNum = pair.Key,
                typeID = aiData != null ? aiData.iAIIndex : 0,
                rank = pair.Value.Get_ResultRank(),
                time = pair.Value.Get_ResultTime(),
            });
        }

        rowList.Sort((a, b) => Get_RowOrder(a).CompareTo(Get_RowOrder(b)));
        return rowList;
    }

    // 도착 순위 1 ~ 4 먼저, 그다음 리타이어한 순서, 마지막은 아직 달리던 라이더
    private int Get_RowOrder(ResultRow row)
    {
        if (row.rank >= ResultRank.Rank_1ST && row.rank <= ResultRank.Rank_4ST)
        {
            return (int)row.rank;
        }

        int retireIndex = DownHillRider.Instance.retirePlayerList.IndexOf(row.playerNum);
        return retireIndex >= 0 ? 10 + retireIndex : 100;
    }

    /// <summary>
    /// A normal race's reward by the stage's level: gold and exp for 1st to 3rd (4th and a retire
    /// get none), paid into the playing character and saved.
    /// </summary>
    private void Progress_ObtainRaceReward(ResultRank rank)
    {
        RandomReward reward = RandomReward.Get_RewardData(GameStruct.Instance.Get_StageLevel());

        int gold = reward != null ? reward.Get_Gold(rank) : 0;
        int exp = reward != null ? reward.Get_Exp(rank) : 0;

        if (gold > 0)
        {
            ItemDB.Set_ObtainItem((int)ITEM_TYPE.RESOURCE_GOLD, gold);
        }
        if (exp > 0)
        {
            ItemDB.Set_ObtainItem((int)ITEM_TYPE.RESOURCE_EXP, exp);
        }
        ItemDB.Progress_Save();

        goldRewardSet.Progress_InitRewards(Defines.StrSpriteName.goldSprite, gold > 0 ? gold.ToString() : string.Empty);
        expRewardSet.Progress_InitRewards(Defines.StrSpriteName.expSprite, exp > 0 ? exp.ToString() : string.Empty);
    }

    #endregion
}
