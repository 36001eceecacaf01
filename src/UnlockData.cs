using UnityEngine;

/// <summary>
/// Whether a stage of the single race is open, and its clear rank: the stars it was cleared with
/// (3 for a 1st place, 2 for a 2nd, 1 for a 3rd, 0 while not cleared). The best rank is kept.
/// </summary>
[System.Serializable]
public class UnlockData
{
    [SerializeField] private bool isUnlock = false;
    [SerializeField] private int clearRank = 0;

    public bool Check_Unlock()
    {
        return isUnlock;
    }

    public void Set_Unlock()
    {
        isUnlock = true;
    }

    public int Get_ClearRank()
    {
        return clearRank;
    }

    public bool Check_Clear()
    {
        return clearRank > 0;
    }

    // 더 좋은 순위만 남긴다
    public void Set_ClearRank(int rank)
    {
        if (rank > clearRank)
        {
            clearRank = rank;
        }
    }
}
