using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The single race's ten chapters of a character. The first chapter is open from the start;
/// clearing every stage of a chapter opens the next. A race placed 1st to 3rd clears its stage
/// (3, 2 or 1 stars); 4th and a retire clear nothing.
/// </summary>
[System.Serializable]
public class ChapterManager
{
    public const int CHAPTER_MAX = 10;

    [SerializeField] private List<ChapterData> chapterDataList = new List<ChapterData>();

    public ChapterManager()
    {
        Check_ChapterList();
    }

    // 저장에서 읽은 목록이 모자라면 채운다
    private void Check_ChapterList()
    {
        if (chapterDataList == null)
        {
            chapterDataList = new List<ChapterData>();
        }
        while (chapterDataList.Count < CHAPTER_MAX)
        {
            chapterDataList.Add(new ChapterData());
        }
        chapterDataList[0].Set_ChapterUnlock();
    }

    /// <summary>
    /// The chapter by index, 0 to 9; an index out of range gives the nearest end.
    /// </summary>
    public ChapterData Get_ChapterData(int chapterIndex)
    {
        Check_ChapterList();
        return chapterDataList[Mathf.Clamp(chapterIndex, 0, CHAPTER_MAX - 1)];
    }

    /// <summary>
    /// The first chapter with a stage not cleared; the last chapter when all are cleared.
    /// </summary>
    public int Get_LastNotClearChapter()
    {
        Check_ChapterList();
        for (int i = 0; i < CHAPTER_MAX; i++)
        {
            if (!chapterDataList[i].Check_ChapterClear())
            {
                return i;
            }
        }
        return CHAPTER_MAX - 1;
    }

    /// <summary>
    /// A single race's result on a stage: 1st to 3rd clear it with 3 to 1 stars and keep the time;
    /// the last stage of a chapter cleared opens the next chapter.
    /// </summary>
    public void Progress_StageClear(int chapterIndex, int stageIndex, ResultRank rank, long milliseconds)
    {
        int clearRank = Get_StarCount(rank);
        if (clearRank <= 0 || chapterIndex < 0 || chapterIndex >= CHAPTER_MAX)
        {
            return;
        }

        ChapterData chapter = Get_ChapterData(chapterIndex);
        chapter.Progress_StageClear(stageIndex, clearRank, milliseconds);

        if (chapter.Check_ChapterClear() && chapterIndex + 1 < CHAPTER_MAX)
        {
            chapterDataList[chapterIndex + 1].Set_ChapterUnlock();
        }
    }

    // 1등 별 3, 2등 별 2, 3등 별 1
    private static int Get_StarCount(ResultRank rank)
    {
        switch (rank)
        {
            case ResultRank.Rank_1ST: return 3;
            case ResultRank.Rank_2ST: return 2;
            case ResultRank.Rank_3ST: return 1;
        }
        return 0;
    }
}
