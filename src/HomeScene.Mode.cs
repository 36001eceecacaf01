using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The home screen's race modes. The race ready popup opens on the single race's map select, the
/// free mode or the world grand prix. Starting a race sets GameStruct (mode, one player) and the
/// play mode, fades out, and then (with the race's map chosen by then: SetNexRaceMap) carries the
/// choice in a NextSceneInfo object kept across scenes: the single race and the free mode go through
/// the loading scene to the race scene, the world grand prix first to the versus scene.
/// </summary>
public partial class HomeScene
{
    private const string NEXT_SCENE_INFO = "NextSceneInfo";

    [Header("레이스 준비 팝업")]
    [SerializeField] private RaceReadyPopup raceReadyPopup;

    // 시작한 레이스 모드 (페이드 후 씬 로드에서 씀)
    private NextSceneInfo.NextScene nextRaceScene = NextSceneInfo.NextScene.NextScene_PVE4Play;

    #region 팝업
    partial void Show_GrandPrixPopup()
    {
        raceReadyPopup.Show_WorldGrandPrixPopup();
    }

    // 프리모드는 팝업이 화면을 잠그지 않으므로 여기서 잠근다 (닫기에서 풀림)
    partial void Show_JustRacePopup()
    {
        ScreenLock = true;
        raceReadyPopup.Show_FreeModePopup();
    }

    partial void Show_RaceMapSelectPopup(HomeMenuBT bt)
    {
        raceReadyPopup.Show_MapSelectPopup(bt);
    }
    #endregion

    #region 레이스 시작
    /// <summary>
    /// The single race on the chapter and stage chosen on the map select (GameStruct); a stage not
    /// unlocked yet is refused.
    /// </summary>
    public void Progress_StartRaceLoadingScene()
    {
        GameStruct gameStruct = GameStruct.Instance;
        ChapterData chapterData = curDBPack.Get_ChapterDataFromIndex(gameStruct.Get_ChapterIndex());
        if (!chapterData.Check_StageUnlock(gameStruct.stageIndex))
        {
            Debug.Log(string.Format("HomeScene locked stage : {0}-{1}", gameStruct.Get_ChapterIndex() + 1, gameStruct.stageIndex + 1));
            return;
        }

        gameStruct.mode = RIDING_GAME_MODE.PVE_4PLAYER;
        Progress_StartRace(NextSceneInfo.NextScene.NextScene_PVE4Play);
    }

    // 프리모드 (입장 조건은 FreeModePopup 이 확인)
    public void Progress_StartJustRace()
    {
        GameStruct.Instance.mode = RIDING_GAME_MODE.FREE_MODE;
        Progress_StartRace(NextSceneInfo.NextScene.NextScene_FreeMode);
    }

    // 월드 그랑프리: 상대 보스는 GlobalDataManager.iEnemyCharIdx, 모드는 대결 씬이 정한다
    public void Progress_StartWorldGrandPrixVS()
    {
        Progress_StartRace(NextSceneInfo.NextScene.NextScene_WorldGrandPrix);
    }

    private void Progress_StartRace(NextSceneInfo.NextScene nextScene)
    {
        nextRaceScene = nextScene;

        // 혼자 달리는 레이스 (1P), 대결 씬은 출전자를 스스로 넣는다
        GameStruct gameStruct = GameStruct.Instance;
        gameStruct.wantedPlayerCount = 1;
        if (nextScene != NextSceneInfo.NextScene.NextScene_WorldGrandPrix)
        {
            gameStruct.startPlayerInfo[PlayerNum.Player_Num1] = 0;
        }
        TableManager.GetInstance().Set_PlayMode(PLAY_MODE.PLAY_SOLO_MODE);

        ItemDB.Progress_Save();
        FadeOut(fadeOutDuration, "Progress_LoadRaceScene");
    }

    /// <summary>
    /// After the fade: the next scene's information with the race's map, then the loading scene
    /// (the versus scene for the world grand prix).
    /// </summary>
    public void Progress_LoadRaceScene()
    {
        NextSceneInfo nextSceneInfo = Get_NextSceneInfo();
        if (nextRaceScene == NextSceneInfo.NextScene.NextScene_PVE4Play)
        {
            nextSceneInfo.SetNextScene(nextRaceScene, nextRaceMap);
        }
        else
        {
            nextSceneInfo.SetNextScene(nextRaceScene);
        }
        GlobalDataManager.GetInstance().miniMapName = nextSceneInfo.GetNextSceneName();

        if (nextRaceScene == NextSceneInfo.NextScene.NextScene_WorldGrandPrix)
        {
            SceneManager.LoadScene(KeyEnum.GetKeyValue(KEY_SCENE_LIST.KEY_WORLD_GRAND_PRIX_VSSCENE));
        }
        else
        {
            SceneManager.LoadScene(KeyEnum.GetKeyValue(KEY_SCENE_LIST.KEY_LOADING_SCENE));
        }
    }

    // 씬을 넘어 유지되는 다음 씬 정보 (없으면 프리팹에서 만든다)
    private NextSceneInfo Get_NextSceneInfo()
    {
        GameObject infoObj = GameObject.Find(NEXT_SCENE_INFO);
        NextSceneInfo nextSceneInfo = infoObj != null ? infoObj.GetComponent<NextSceneInfo>() : null;
        if (nextSceneInfo == null)
        {
            infoObj = Instantiate(Resources.Load("Prefabs/NextSceneInfo") as GameObject);
            nextSceneInfo = infoObj.GetComponent<NextSceneInfo>();
            infoObj.name = NEXT_SCENE_INFO;
            DontDestroyOnLoad(infoObj);
        }
        return nextSceneInfo;
    }
    #endregion
}
