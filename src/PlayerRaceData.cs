using UnityEngine;

/// <summary>
/// One human player of the race (1P…): the rider on the bike and the runner who carries it once
/// the bike is broken, the player's camera, race stats and tricks, the bike's health, the rank and
/// time at the finish. DownHillRider makes one per starting player; the HUD (PlayerUI) reads its
/// gauges.
/// </summary>
public class PlayerRaceData
{
    // 크래시 한 번에 줄어드는 자전거 체력 (최대 체력 1 기준)
    private const float CRASH_DAMAGE = 0.25f;
    // 패시브 아이템 효과 (+20%)
    private const float PASSIVE_ITEM_RATE = 1.2f;

    public PlayerNum playerNum = PlayerNum.Player_Num_None;
    public int characterID;

    public RiderControll riderPlayer;
    public RunnerControll runnerPlayer;
    public FlexibleCamera flexibleCam;

    // 이 플레이어의 스킬 (멀티 플레이, 디버그 입력)
    public SkillManager skillManager = new SkillManager();

    private RideMode rideMode = RideMode.RideBike;

    // 자전거 체력
    private float maxHP = 1f;
    private float curHP = 1f;

    // 패시브 아이템 배율
    private float speedRate = 1f;
    private float powerRate = 1f;

    // 결과
    private ResultRank resultRank = ResultRank.Rank_Playing;
    private bool isWinner = false;
    private bool isRaceFinish = false;
    private long resultTime = 0;

    #region 라이더

    public RiderControll GetRider
    {
        get { return riderPlayer; }
    }

    public RunnerControll GetRunner
    {
        get { return runnerPlayer; }
    }

    public PlayerNum Get_PlayerNum()
    {
        return playerNum;
    }

    public bool Check_PlayerNum(PlayerNum num)
    {
        return playerNum == num;
    }

    public bool Check_RiderState(RideMode mode)
    {
        return rideMode == mode;
    }

    /// <summary>
    /// The race stats the player rides with (the character's, with its wear and bike).
    /// </summary>
    public void Init_InGameStat(InGameStatData stat)
    {
        if (riderPlayer != null)
        {
            riderPlayer.Init_InGameStat(stat);
        }
        if (runnerPlayer != null)
        {
            runnerPlayer.Init_InGameStat(stat);
        }
    }

    /// <summary>
    /// The bike is broken: the rider gets off and runs on, carrying it, from where the bike fell.
    /// </summary>
    public void Progress_CarryBike()
    {
        if (rideMode == RideMode.CarryBike || runnerPlayer == null)
        {
            return;
        }

        rideMode = RideMode.CarryBike;

        runnerPlayer.Progress_StartRun(riderPlayer.transform);
        riderPlayer.gameObject.SetActive(false);

        CamBasePos camBase = CameraMgr.Instance != null ? CameraMgr.Instance.GetCamBasePos(playerNum) : null;
        if (camBase != null)
        {
            camBase.SetTarget(RideMode.CarryBike);
        }
    }

    /// <summary>
    /// The transform that races now: the rider, or the runner carrying the bike.
    /// </summary>
    public Transform Get_RacerTransform()
    {
        if (rideMode == RideMode.CarryBike && runnerPlayer != null)
        {
            return runnerPlayer.transform;
        }
        return riderPlayer != null ? riderPlayer.transform : null;
    }

    public void Progress_DestroyObj()
    {
        if (riderPlayer != null)
        {
            Object.Destroy(riderPlayer.gameObject);
        }
        if (runnerPlayer != null)
        {
            Object.Destroy(runnerPlayer.gameObject);
        }
    }

    #endregion

    #region 게이지

    // 0 ~ 1
    public float Get_HPGauge()
    {
        return curHP / maxHP;
    }

    // 0 ~ 1 (부스터 게이지 100 기준)
    public float Get_BoosterGauge()
    {
        if (riderPlayer == null)
        {
            return 0f;
        }
        return riderPlayer.Get_BoosterEnergy() / 100f;
    }

    /// <summary>
    /// A crash costs the bike a quarter of its health; at none left the bike is broken.
    /// </summary>
    public void Progress_CrashDamage()
    {
        curHP = Mathf.Max(0f, curHP - CRASH_DAMAGE);
    }

    public float Get_SpeedRate()
    {
        return speedRate;
    }

    public float Get_PowerRate()
    {
        return powerRate;
    }

    #endregion

    #region 소모 아이템

    /// <summary>
    /// An active item used in the race: full health, a full booster gauge or top speed at once.
    /// </summary>
    public void Progress_UseActiveItem(int itemKey)
    {
        switch ((CONSUM_KEY)itemKey)
        {
            case CONSUM_KEY.CONSUMABLEITEM_ACTIVE_00:
                curHP = maxHP;
                break;

            case CONSUM_KEY.CONSUMABLEITEM_ACTIVE_01:
                if (riderPlayer != null) riderPlayer.Set_BoosterEnergy(100f);
                break;

            case CONSUM_KEY.CONSUMABLEITEM_ACTIVE_02:
                if (riderPlayer != null) riderPlayer.Set_TopSpeedNow();
                break;
        }
    }

    /// <summary>
    /// A passive item used at the start: health, booster power or speed 20% up for the race.
    /// </summary>
    public void Progress_UsePassiveItem(int itemKey)
    {
        switch ((CONSUM_KEY)itemKey)
        {
            case CONSUM_KEY.CONSUMABLEITEM_PASSIVE_00:
                maxHP *= PASSIVE_ITEM_RATE;
                curHP = maxHP;
                break;

            case CONSUM_KEY.CONSUMABLEITEM_PASSIVE_01:
                powerRate *= PASSIVE_ITEM_RATE;
                break;

            case CONSUM_KEY.CONSUMABLEITEM_PASSIVE_02:
                speedRate *= PASSIVE_ITEM_RATE;
                break;
        }
    }

    #endregion

    #region 스킬

    public void Init_AllSkillObtain()
    {
        skillManager.Init_AllSkillObtain();
    }

    #endregion

    #region 결과

    public ResultRank Get_ResultRank()
    {
        return resultRank;
    }

    public bool Check_ResultRank(ResultRank rank)
    {
        return resultRank == rank;
    }

    public void Set_ResultRank(ResultRank rank)
    {
        resultRank = rank;
    }

    public void Set_Winner(bool check)
    {
        isWinner = check;
    }

    public bool Check_Winner()
    {
        return isWinner;
    }

    public bool Check_RaceFinish()
    {
        return isRaceFinish;
    }

    // 결승 (또는 리타이어) 시각의 레이스 시간 (ms)
    public long Get_ResultTime()
    {
        return resultTime;
    }

    /// <summary>
    /// The player crossed the finish line: ranked by DownHillRider, the race ends for the player and
    /// the HUD shows the rank.
    /// </summary>
    public void Progress_GoalIn()
    {
        if (isRaceFinish)
        {
            return;
        }

        DownHillRider.Instance.PlayerGoalIn(playerNum);
        Progress_RaceEnd();

        PlayerUI playerUI = PlayUIManager.Instance.Get_PlayerUI((int)playerNum - 1);
        if (playerUI != null)
        {
            playerUI.ShowPopUpResult();
        }
    }

    /// <summary>
    /// The race is over for the player (finished, or retired when the time ran out): the time is
    /// kept and the rider stops.
    /// </summary>
    public void Progress_RaceEnd()
    {
        if (isRaceFinish)
        {
            return;
        }

        isRaceFinish = true;
        resultTime = DownHillRider.Instance.CallGetResultTime();

        if (riderPlayer != null)
        {
            riderPlayer.Progress_RaceEnd();
        }
        if (runnerPlayer != null)
        {
            runnerPlayer.Progress_RaceEnd();
        }
    }

    #endregion
}
