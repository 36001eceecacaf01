using UnityEngine;

/// <summary>
/// The race modes' side of a character: the single race's chapters and stages (locks, clear ranks,
/// best times) and the free mode's daily free entries (five a day; after them an ad lets the player
/// in). The bosses beaten and the free mode's best time are the race side's (CharacterDB.Race).
/// </summary>
public partial class CharacterDB
{
    // 프리모드 하루 무료 입장 횟수
    private const int FREE_MODE_COUNT_MAX = 5;

    // 싱글 레이스 챕터, 스테이지
    [SerializeField] private ChapterManager chapterManager = new ChapterManager();

    // 프리모드 남은 무료 입장과 그 횟수가 정해진 날 (DateTime Ticks, 날짜)
    [SerializeField] private int freeModeLeftCount = FREE_MODE_COUNT_MAX;
    [SerializeField] private long freeModeDayTicks = 0;

    #region Chapter

    public ChapterManager Get_ChapterManager()
    {
        return chapterManager;
    }

    public ChapterData Get_ChapterDataFromIndex(int chapterIndex)
    {
        return chapterManager.Get_ChapterData(chapterIndex);
    }

    /// <summary>
    /// A single race's result on a stage (GameStruct's chapter and stage): 1st to 3rd clear it with
    /// 3 to 1 stars, keep the time and open the next stage.
    /// </summary>
    public void Progress_StageClear(int chapterIndex, int stageIndex, ResultRank rank, long milliseconds)
    {
        chapterManager.Progress_StageClear(chapterIndex, stageIndex, rank, milliseconds);
    }

    #endregion

    #region Free mode

    // 오늘 무료 입장이 남았는지
    public bool Check_LeftFreeModeCount()
    {
        return Get_FreeModeLeftCount() > 0;
    }

    public int Get_FreeModeLeftCount()
    {
        Refresh_FreeModeDay();
        return freeModeLeftCount;
    }

    /// <summary>
    /// One free entry of today is used; saved at once.
    /// </summary>
    public void Progress_FreeModeCountReduce()
    {
        Refresh_FreeModeDay();
        freeModeLeftCount = System.Math.Max(0, freeModeLeftCount - 1);
        ItemDB.Progress_Save();
    }

    // 날이 바뀌었으면 무료 입장을 채운다
    private void Refresh_FreeModeDay()
    {
        long today = System.DateTime.Today.Ticks;
        if (freeModeDayTicks != today)
        {
            freeModeDayTicks = today;
            freeModeLeftCount = FREE_MODE_COUNT_MAX;
        }
    }

    #endregion
}
