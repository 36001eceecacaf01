using UnityEngine;

/// <summary>
/// One stage of a chapter: its lock and clear rank, and the best time it was cleared in.
/// </summary>
[System.Serializable]
public class StageData
{
    public UnlockData unlockData = new UnlockData();

    // 최고 기록 (ms, 0 이면 없음)
    [SerializeField] private long bestTime = 0;

    public long Get_BestTime()
    {
        return bestTime;
    }

    // 더 빠른 기록만 남긴다
    public void Set_BestTime(long milliseconds)
    {
        if (milliseconds > 0 && (bestTime == 0 || milliseconds < bestTime))
        {
            bestTime = milliseconds;
        }
    }
}
