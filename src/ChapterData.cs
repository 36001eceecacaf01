using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One chapter of the single race: five stages on the chapter's course ("Course_" + chapter index),
/// each against riders of its own level. An unlocked chapter opens its first stage; clearing a stage
/// opens the next one.
/// </summary>
[System.Serializable]
public class ChapterData
{
    public const int STAGE_MAX = 5;

    public List<StageData> stageDataList = new List<StageData>();

    [SerializeField] private bool isUnlock = false;

    public ChapterData()
    {
        for (int i = 0; i < STAGE_MAX; i++)
        {
            stageDataList.Add(new StageData());
        }
    }

    public bool Check_ChapterUnlock()
    {
        return isUnlock;
    }

    // 챕터를 열면 첫 스테이지가 열린다
    public void Set_ChapterUnlock()
    {
        isUnlock = true;
        stageDataList[0].unlockData.Set_Unlock();
    }

    public bool Check_StageUnlock(int stageIndex)
    {
        if (!isUnlock || stageIndex < 0 || stageIndex >= stageDataList.Count)
        {
            return false;
        }
        return stageDataList[stageIndex].unlockData.Check_Unlock();
    }

    /// <summary>
    /// The first stage not cleared yet; the last stage when all are cleared.
    /// </summary>
    public int Get_NotClearMapIndex()
    {
        for (int i = 0; i < stageDataList.Count; i++)
        {
            if (!stageDataList[i].unlockData.Check_Clear())
            {
                return i;
            }
        }
        return stageDataList.Count - 1;
    }

    public bool Check_ChapterClear()
    {
        for (int i = 0; i < stageDataList.Count; i++)
        {
            if (!stageDataList[i].unlockData.Check_Clear())
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The chapter's best time on its course, the fastest of its stages, "mm:ss:hh";
    /// "--:--:--" while there is none.
    /// </summary>
    public string Get_BestTime()
    {
        long best = 0;
        for (int i = 0; i < stageDataList.Count; i++)
        {
            long time = stageDataList[i].Get_BestTime();
            if (time > 0 && (best == 0 || time < best))
            {
                best = time;
            }
        }

        if (best <= 0)
        {
            return "--:--:--";
        }
        return PlayUIManager.Get_TimeString(best);
    }

    /// <summary>
    /// A stage cleared with that many stars (1 to 3) in that time: its rank and time are kept when
    /// better, and the next stage opens.
    /// </summary>
    public void Progress_StageClear(int stageIndex, int clearRank, long milliseconds)
    {
        if (stageIndex < 0 || stageIndex >= stageDataList.Count || clearRank <= 0)
        {
            return;
        }

        StageData stage = stageDataList[stageIndex];
        stage.unlockData.Set_Unlock();
        stage.unlockData.Set_ClearRank(clearRank);
        stage.Set_BestTime(milliseconds);

        if (stageIndex + 1 < stageDataList.Count)
        {
            stageDataList[stageIndex + 1].unlockData.Set_Unlock();
        }
    }
}
