using UnityEngine;

/// <summary>
/// One random box held in a slot of the home street (10800001 bronze to 10800005 diamond). It waits
/// locked until it is unlocked (Set_Opening, through RandomBoxContainer), then counts down its open
/// time (TableManager.Get_RandomBoxOpenTime, in minutes) and is ready to open when that is over. Gems
/// or an ad take minutes off the wait (Set_Minutes). The end of the wait is a clock time, saved with
/// the character, so the wait goes on while the game is closed.
/// </summary>
[System.Serializable]
public class RandomBox
{
    // 남은 시간 1분마다 드는 보석 (올림: 10분 = 1개)
    private const float GEM_COST_MINUTES = 10.0f;

    [SerializeField] private int boxID;
    // 열기 시작했는지 (잠금 해제)
    [SerializeField] private bool isOpening = false;
    // 다 열리는 시각 (Ticks)
    [SerializeField] private long openFinishTicks = 0;

    // 저장 데이터 읽기용
    public RandomBox()
    {
    }

    public RandomBox(int tBoxID)
    {
        boxID = tBoxID;
    }

    public int Get_BoxID()
    {
        return boxID;
    }

    #region 상태

    public bool Check_IsOpening()
    {
        return isOpening;
    }

    // 열기 시작했고 시간이 다 되었는지 (잠긴 박스는 false)
    public bool Check_OpenFinish()
    {
        return isOpening && Get_NowTicks() >= openFinishTicks;
    }

    /// <summary>
    /// Starts the countdown of the box's open time; a box already opening keeps its own.
    /// </summary>
    public void Set_Opening()
    {
        if (isOpening)
        {
            return;
        }

        isOpening = true;
        openFinishTicks = Get_NowTicks() + (long)(Get_OpenMinutes() * System.TimeSpan.TicksPerMinute);
    }

    /// <summary>
    /// Takes minutes off the wait of an opening box (an ad 60, gems or the tutorial all of it) and
    /// saves, with what was paid for it. A locked box is left as it is.
    /// </summary>
    public void Set_Minutes(float minutes)
    {
        if (!isOpening || minutes <= 0.0f)
        {
            return;
        }

        long nowTicks = Get_NowTicks();
        long leftTicks = System.Math.Max(0, openFinishTicks - nowTicks);
        long skipTicks = (long)System.Math.Min((double)leftTicks, minutes * (double)System.TimeSpan.TicksPerMinute);
        openFinishTicks -= skipTicks;

        ItemDB.Progress_Save();
    }

    #endregion

    #region 시간

    // 박스 등급의 여는 시간 (분)
    private float Get_OpenMinutes()
    {
        return TableManager.GetInstance().Get_RandomBoxOpenTime(boxID);
    }

    // 남은 초: 잠긴 박스는 여는 시간 전부, 다 된 박스는 0
    private double Get_LeftSeconds()
    {
        if (!isOpening)
        {
            return Get_OpenMinutes() * 60.0;
        }

        long leftTicks = openFinishTicks - Get_NowTicks();
        return leftTicks > 0 ? (double)leftTicks / System.TimeSpan.TicksPerSecond : 0.0;
    }

    /// <summary>
    /// The wait left as "hh:mm", minutes rounded up (the street slot's clock).
    /// </summary>
    public string Get_LeftTime()
    {
        int minutes = (int)System.Math.Ceiling(Get_LeftSeconds() / 60.0);
        return string.Format("{0:00}:{1:00}", minutes / 60, minutes % 60);
    }

    /// <summary>
    /// The wait left as "hh:mm:ss", seconds rounded up (the box HUD).
    /// </summary>
    public string Get_LeftSecondTime()
    {
        int seconds = (int)System.Math.Ceiling(Get_LeftSeconds());
        return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, (seconds % 3600) / 60, seconds % 60);
    }

    /// <summary>
    /// The gems that open the box now: one per GEM_COST_MINUTES of the wait left, rounded up; 0 once
    /// it is ready.
    /// </summary>
    public int Get_BoxOpenGemCost()
    {
        double leftMinutes = Get_LeftSeconds() / 60.0;
        return (int)System.Math.Ceiling(leftMinutes / GEM_COST_MINUTES);
    }

    // 지금 시각 (UserData 의 시계: 게임이 도는 동안은 프레임 루프를, 꺼져 있던 동안은 기기 시계를 따름)
    private static long Get_NowTicks()
    {
        return UserData.Get_NowTicks();
    }

    #endregion
}
