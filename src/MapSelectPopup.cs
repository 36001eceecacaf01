/*
 * Runs the chapter and stage selection popup for story races. Set_ChapterIndex clamps the index,
 * copies it to GameStruct and redraws through Set_ShowChapter, which sets the next race map,
 * minimap, marker, stage buttons, preselected stage and Go button from the player's chapter data.
 * The starting chapter comes from GlobalDataManager when a previous or next map is flagged to
 * show, and otherwise from the last chapter not yet cleared. Stage clicks and chapter arrows are
 * ignored until every tutorial is finished.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapSelectPopup : MonoBehaviour {

    private CharacterDB playerDB;
    private HomeMenuBT homeMenuBT;
    private UIButton selectedButton;
    
    private GameObject marker;
    
    private int chapterIndex;
    /// <summary>
    /// Valid chapter indexes run from 0 to chapterMax - 1.
    /// </summary>
    private int chapterMax = ChapterManager.CHAPTER_MAX;

    [SerializeField] UILabel chapterLabel;
    [Header("챕터 최고속도 라벨")]
    [SerializeField] UILabel bestRecordeLabel;

    [Header("챕터 전환 버튼")]
    [SerializeField] UIButton[] chapterMoveButton = new UIButton[2];

    [Header("스테이지 선택 버튼")]
    [SerializeField] MapSelectButton[] stageSelectButton = new MapSelectButton[5];

    [Header("맵 부분")]
    [SerializeField] UITexture minimapTexture;
    /// <summary>
    /// One minimap and marker per chapter, indexed by chapter index.
    /// </summary>
    [SerializeField] List<HomeMapSelect> chapterSelectData = new List<HomeMapSelect>();

    [Header("레이스 레디 팝업")]
    [SerializeField] GameObject raceReadyPoup;
    [SerializeField] UIButton goButton;

    public void Init_MapSelectPopup(HomeMenuBT bt)
    {
        homeMenuBT = bt;
        // The chapter is loaded and drawn before the popup is activated.
        Progress_LoadMapData();
        HomeScene.Instance.ScreenLock = true;
        gameObject.SetActive(true);
    }

    void Progress_LoadMapData()
    {
        playerDB = ItemDB.Get_CharacterDB();

        if (GlobalDataManager.GetInstance().Check_PrevNextMapShow())
            Set_ChapterIndex = GlobalDataManager.GetInstance().Get_NextChapterIndex();
        else
         Set_ChapterIndex = playerDB.Get_ChapterManager().Get_LastNotClearChapter();
    }

    /// <summary>
    /// Out-of-range values clamp instead of wrapping: with chapterMax 5, -1 becomes 0 and 5 becomes
    /// 4. Every set, even to the same value, writes GameStruct and redraws the chapter.
    /// </summary>
    public int Set_ChapterIndex
    {
        get { return chapterIndex; }
        set
        {
            if (value < chapterMax && value >= 0)
                chapterIndex = value;
            else if (value < 0)
                chapterIndex = 0;
            else
                chapterIndex = chapterMax - 1;

            GameStruct.Instance.chapterIndex = chapterIndex;

            Set_ShowChapter(chapterIndex);
        }
    }

    /// <summary>
    /// Keeps a single marker visible by hiding the previous one before showing the new one; the
    /// value must not be null.
    /// </summary>
    public GameObject Set_Marker
    {
        set {
            if (marker != null)
                marker.SetActive(false);

            marker = value;
            marker.SetActive(true);
        }
    }

    /// <summary>
    /// Records the selected stage button; Set_ShowChapter later reads its collider to decide
    /// whether Go is enabled.
    /// </summary>
    public UIButton Set_ToggleButton
    {
        set { selectedButton = value; }
    }

    // 맵에 대한 값을 세팅한다.
    void Set_ShowChapter(int chapterIndex)
    {
        var currentChapterDatas = playerDB.Get_ChapterDataFromIndex(chapterIndex);
        var tStageList = currentChapterDatas.stageDataList;
        // The map name is built from the chapter index, so chapter 2 becomes Course_2.
        HomeScene.Instance.SetNexRaceMap = "Course_" + chapterIndex;
        string bestRecord = currentChapterDatas.Get_BestTime();

        // 챕터 이름 및 정보
        chapterLabel.text = string.Format("{0} {1}", TableManager.GetInstance().Get_LocalizationText(60002326),
            (chapterIndex + 1).ToString());

        // 스테이지별 정보
        minimapTexture.mainTexture = chapterSelectData[chapterIndex].minimapTexture;

        Set_Marker = chapterSelectData[chapterIndex].markerObj;


        // The first chapter is always unlocked before the check below.
        if (chapterIndex == 0)
            currentChapterDatas.Set_ChapterUnlock();

        if (currentChapterDatas.Check_ChapterUnlock())
        {
            int toggleIndex = 0;

            // The stage to preselect comes from GlobalDataManager when a map is flagged to show,
            // otherwise it is the first stage not yet cleared.
            if(GlobalDataManager.GetInstance().Check_PrevNextMapShow()==true)
                toggleIndex = GlobalDataManager.GetInstance().Get_NextStageIndex();
            else
                toggleIndex = currentChapterDatas.Get_NotClearMapIndex();

            // The chosen stage is clicked first, then the loop resets every toggle, and only
            // afterwards is the chosen toggle turned back on, so exactly that one ends up checked.
            Set_ToggleButton = stageSelectButton[toggleIndex].GetComponent<UIButton>();
            selectedButton.CallClick();    
            for (int i = 0; i < tStageList.Count; i++)
            {
                bool unlockState = tStageList[i].unlockData.Check_Unlock();

                int clearRankState = tStageList[i].unlockData.Get_ClearRank();

                stageSelectButton[i].Set_StageButtonState(unlockState, clearRankState);
                stageSelectButton[i].Set_Toggle(false);
            }

            GameStruct.Instance.Set_StageIndex(toggleIndex);
            stageSelectButton[toggleIndex].Set_Toggle(true);
        }
        else
        {
            // In a locked chapter every stage shows as locked with no stars, and the best time is
            // replaced with dashes.
            for (int i = 0; i < tStageList.Count; i++)
            {
                stageSelectButton[i].Set_StageButtonState(false,0);
            }
            bestRecord = "--:--:--";
        }

        // Go is enabled only when the selected stage button's collider is enabled.
        if (selectedButton != null)
            Set_GoButton(selectedButton.GetComponent<BoxCollider>().enabled);
        else
            Set_GoButton(false);

        bestRecordeLabel.text = string.Format("[{0}]", bestRecord);
    }

    void Set_GoButton(bool startCheck)
    {
        goButton.isEnabled = startCheck;
        goButton.GetComponent<BoxCollider>().enabled = startCheck;
    }

    // 스테이지 선택 버튼을 클릭했을 경우.
    public void Button_SelectStage(GameObject obj)
    {
        if (!ItemDB.Check_TutorialFinished_All())
            return;

        // 0에서 4중에서 누른 걸 가져와야 한다.
        int stageOrder = int.Parse(obj.name);

        GameStruct.Instance.Set_StageIndex(stageOrder);

        Set_ToggleButton = obj.GetComponent<UIButton>();
    }

    // 챕터 선택
    public void Button_NextChapter()
    {
        if (!ItemDB.Check_TutorialFinished_All())
            return;

        // The click sound plays only if the chapter will actually change; the setter still runs
        // and clamps at the last chapter.
        if (chapterIndex < chapterMax - 1)
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        Set_ChapterIndex += 1;
    }

    public void Button_PrevChapter()
    {
        if (!ItemDB.Check_TutorialFinished_All())
            return;

        if (chapterIndex > 0)
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        Set_ChapterIndex -= 1;
    }

    /// <summary>
    /// Starts loading with the chapter and stage already written to GameStruct and the map name set
    /// by Set_ShowChapter.
    /// </summary>
    public void Button_Start()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        HomeScene.Instance.Progress_StartRaceLoadingScene();
        HomeScene.Instance.ScreenLock = false;
        raceReadyPoup.SetActive(false);
    }

    public void Button_Close()
    {
        HomeScene.Instance.ScreenLock = false;
        HomeScene.Instance.SetNexRaceMap = null;
        gameObject.SetActive(false);
    }
}

/// <summary>
/// Per-chapter Inspector data: the minimap texture and the marker object shown for that chapter.
/// </summary>
[System.Serializable]
public class HomeMapSelect
{
    public Texture minimapTexture;
    public GameObject markerObj;
}
