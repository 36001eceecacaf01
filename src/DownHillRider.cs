/*
 * Runs one downhill race scene as a singleton MonoBehaviour. Awake registers the instance and
 * creates the stopwatch and rank list. Start reads the game mode, may switch it to the tutorial,
 * builds the AI opponents, creates the player riders with their cameras and minimap, and sizes the
 * camera view. Racing begins when something calls Set_RacingStateChange with Raicng_Riding, and
 * finishers report through PlayerGoalIn and AIGoalIn; these append to a shared rank list whose
 * length gives the next rank, and whose first entry starts a retire countdown in Update that ends
 * the race. The scene-change coroutines tear down player objects, the info object and cameras
 * before loading another scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.SceneManagement;


public class DownHillRider : MonoBehaviour
{
    /// <summary>
    /// DownHillRider의 싱글톤 인스턴스
    /// </summary>
    private static DownHillRider instance = null;




    #region 컴포넌트 및 UI

    // UI컨트롤러
    private PlayUIManager playUI;


    /// <summary>
    /// Finds the scene's PlayUIManager on first read and caches it in playUI. A later read searches
    /// again only while the cached value compares equal to null, which for a Unity object also
    /// covers a destroyed manager.
    /// </summary>
    private PlayUIManager PlayUIManager
    {
        get
        {
            if (playUI == null)
            {
                playUI = FindObjectOfType<PlayUIManager>();
            }
            return playUI;
        }

        set { playUI = value; }
    }


    /// <summary>
    /// Prefab cloned once per player rider in SetMinimapTarget, each copy aimed at that rider.
    /// </summary>
    [SerializeField]
    private GameObject miniMapCamera;
    /// <summary>
    /// Prefab for minimap markers: SetMinimapIcon tints AI copies white and SetMinimapTarget tints
    /// player copies red, both at scale 10.
    /// </summary>
    public GameObject minimapIcon;
    #endregion

    #region 데이터

    /// <summary>
    /// stopwatch 측정(랩타임 체크)
    /// </summary>
    public Stopwatch sw;


    /// <summary>
    /// 현재 레이서 수
    /// </summary>
    public int iRiderCount;

    /// <summary>
    /// 원래 원했던 레이서 인원
    /// </summary>
    public int iWantedRiderCount;

    /// <summary>
    /// 레이스 결과 건 플레이어 캐릭터 리스트
    /// </summary>
    private List<PlayerRaceData> playerDataList = new List<PlayerRaceData>();


    /// <summary>
    /// 리타이어 제한시간 체크 타이머
    /// </summary>
    private float retireTimer;

    /// <summary>
    /// 누가 결승선 지점을 통과했는가? (누가 결승선 통과시 타임아웃 체크를 시작함)
    /// </summary>
    private bool winnerGoalIn;

    /// <summary>
    /// 리타이어한 인원
    /// </summary>
    public List<PlayerNum> retirePlayerList = new List<PlayerNum>();


    /// <summary>
    /// 플레이어들의 랭킹
    /// </summary>
    private List<ResultRank> playerRankList;
    #endregion

    #region 로직

    /// <summary>
    /// Filled lazily by the GhostSaveObjMgr property from a component on this same GameObject.
    /// </summary>
    private GhostSaveObjMgr ghostSaveObjMgr;

    /// <summary>
    /// Read from GameStruct in Init_GameMode and possibly replaced by TUTORIAL in
    /// Init_TutorialState; the mode branches in setup, Update and the rider creation all read this
    /// field.
    /// </summary>
    private RIDING_GAME_MODE gameMode;
    /// <summary>
    /// Changed only through Set_RacingStateChange, which also starts or stops timing as a side
    /// effect.
    /// </summary>
    private RacingState racingState;


    /// <summary>
    /// AI인원을 가진 리스트
    /// </summary>
    public Dictionary<PlayerNum, RGSK.OpponentControl> dicOpponetControl = new Dictionary<PlayerNum, RGSK.OpponentControl>();


    #endregion
    #region 그 외

    /// <summary>
    /// Each non-null entry is deactivated in SetCourse when the mode is TUTORIAL; null slots are
    /// skipped.
    /// </summary>
    [Header("튜토리얼때 비활성화 할 점프대")]
    [SerializeField]
    private GameObject[] tutoDisableJump;


    #endregion

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null before this component wakes and after
    /// it is destroyed.
    /// </summary>
    public static DownHillRider Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Looks the component up on this GameObject on first use; the scene-change coroutines call
    /// ClearGhostData through it.
    /// </summary>
    public GhostSaveObjMgr GhostSaveObjMgr
    {
        get
        {
            if (ghostSaveObjMgr == null)
            {
                ghostSaveObjMgr = GetComponent<GhostSaveObjMgr>();
            }
            return ghostSaveObjMgr;
        }
    }

    #region 라이프 사이클
    void Awake()
    {

        // Resets global stage state first: no pending next stage, and chapter and stage both set
        // to -1.
        GlobalDataManager.GetInstance().goNextStage = false;
        GlobalDataManager.GetInstance().Set_CurrentChapterAndStage(-1, -1);
        // Registering the singleton and creating the stopwatch and rank list in Awake means they
        // exist before any Start method runs and before the first Update reads the stopwatch.
        Init_DownHillRider();

        Time.timeScale = 1f;

    }

    void Start()
    {
        Time.timeScale = 1f;
        // The order matters: the mode must be read before the tutorial check can override it, and
        // the override must come before SetCourse picks a mode branch and before Init_CreateRider
        // enumerates startPlayerInfo, to which the tutorial check adds 1P.
        Init_Variable();
        Init_GameMode();
        Init_TutorialState();
        Init_CreateCourse();
        Init_CreateRider();

        //카메라 영역 잡아주기.
        UpdatePlayerCamera();
    }

    void OnDestroy()
    {
        // Clearing the static reference keeps Instance from pointing at a destroyed component.
        instance = null;
    }



    void OnApplicationFocus(bool focus)
    {
        // The focus flag is ignored, so the pause popup is requested both when focus is gained and
        // when it is lost.
        PlayUIManager.Button_PopupPauseMenu();
    }

    void Update()
    {

        //커서를 항상 보이게 한다.
        Cursor.visible = true;

        //주기적으로 레이스 타이머를 갱신한다.
        PlayUIManager.UpdateRaceTimer(GetRiderCount(), sw.ElapsedMilliseconds);

        // The retire countdown starts only after the first rider finishes and runs once; once the
        // race has ended this block is skipped, so unfinished riders are retired in a single pass.
        if (winnerGoalIn && Check_RacingState(RacingState.Racing_Ending) == false)
        {

            // Time.deltaTime is scaled, so the countdown holds still while Time.timeScale is 0.
            retireTimer -= Time.deltaTime;

            // With retireTimer at 10, for example, the retire pass runs on the first frame at
            // least ten seconds of game time after the first finish.
            if (CheckTimeOver())
            {
                // In multiplayer each player entry is checked; each unfinished one is retired, its
                // race ended, and the result display requested once per such player.
                if (Check_GameMode(RIDING_GAME_MODE.MULTY_GAME))
                {
                    for (int i = 0; i < GetPlayerDataList().Count; i++)
                    {
                        PlayerRaceData data = GetPlayerDataList()[i];
                        if (data.Check_RaceFinish() == false)
                        {
                            AddRetire(data.Get_PlayerNum());

                            data.Progress_RaceEnd();
                            PlayUIManager.Progress_ShowRaceResult();
                        }
                    }
                }
                else if (Check_GameMode(RIDING_GAME_MODE.PVE_4PLAYER) || Check_GameMode(RIDING_GAME_MODE.WORLD_GRAND_PRIX))
                {
                    // Placeholder only; each retired AI below overwrites it with the next rank.
                    ResultRank rank = ResultRank.Rank_Playing;

                    foreach (KeyValuePair<PlayerNum, RGSK.OpponentControl> c in dicOpponetControl)
                    {
                        RGSK.OpponentControl opponentCtrl = c.Value;
                        // Each AI still racing is retired, given the next free rank, forced across
                        // the goal and recorded as a loss.
                        if (opponentCtrl.Check_IsGoalIn() == false)
                        {
                            AddRetire(c.Key);

                            // Ranks continue from the finishers: with two ranks already recorded,
                            // the first retired AI gets rank 3 and the next gets 4.
                            rank = (ResultRank)(playerRankList.Count + 1);
                            Set_AddRank(rank);
                            opponentCtrl.Progress_GoalIn();

                            //패배 데이터 갱신
                            opponentCtrl.Progress_Lose();
                        }
                    }

                    // Only 1P is checked among the players here, and unlike the AI, 1P is retired
                    // without a rank being appended to playerRankList.
                    PlayerRaceData data = GetPlayerData(PlayerNum.Player_Num1);
                    if (data.Check_RaceFinish() == false)
                    {
                        AddRetire(PlayerNum.Player_Num1);
                        data.Progress_RaceEnd();
                        PlayUIManager.Pve4PlayerModeAIRetire();
                    }
                }
                // Switching to Racing_Ending also stops the stopwatch through
                // Set_RacingStateChange, freezing the time shown in the UI and returned by
                // CallGetResultTime.
                Set_RacingStateChange(RacingState.Racing_Ending);
            }
        }
    }

    #endregion

    /// <summary>
    /// timer가 0보다 낮으면 true
    /// </summary>
    /// <returns></returns>
    private bool CheckTimeOver()
    {
        // Uses <= so a timer landing exactly on 0 counts, and the check stays true once deltaTime
        // pushes the timer negative.
        return GetRetireTimer <= 0;
    }


    #region 현 레이스 판정 플레이어 관리자 함수
    /// <summary>
    /// 리타이어할 인원을 추가
    /// </summary>
    /// <param name="playerNum"></param>
    private void AddRetire(PlayerNum playerNum)
    {
        // No duplicate check; IsRetirePlayer only asks whether a number is present.
        retirePlayerList.Add(playerNum);
    }

    #endregion
    #region 인스턴스 생성

    //DownHillRider 초기화
    private void Init_DownHillRider()
    {
        // Assigned before the rest of setup so code run during setup can already reach Instance.
        instance = this;
        // The returned objects are not kept; these calls run in Awake, before Start builds riders
        // and AI from TableManager and ItemDB data.
        TableManager.GetInstance();
        ItemDB.Get_Instance();
        ItemDB.Init_CharBasicDataInsert();

        // Created stopped; Set_RacingStateChange starts and stops it, and its elapsed milliseconds
        // feed the race timer UI and CallGetResultTime.
        sw = new Stopwatch();
        // Ranks are appended in finish order, so every caller computes the next rank as Count + 1.
        playerRankList = new List<ResultRank>();
    }

    //내부 변수 초기화
    private void Init_Variable()
    {
        // Cleared so the retire countdown stays idle until the first finisher calls PlayerGoalIn
        // or AIGoalIn.
        winnerGoalIn = false;
    }

    //레이스 모드 초기화
    private void Init_GameMode()
    {
        // Read from GameStruct; Init_TutorialState may overwrite it right after.
        gameMode = GameStruct.Instance.mode;
    }

    //코스 짜맞추기
    private void Init_CreateCourse()
    {
        // Stays empty in every mode except PVE_4PLAYER, where it collects positions into the
        // level's AI ID list.
        List<int> randomIdxList = new List<int>();


        if (gameMode == RIDING_GAME_MODE.WORLD_GRAND_PRIX)
        {
            // retireTimer holds the seconds unfinished riders get after the first finish: 10 here
            // and in PVE_4PLAYER, 20 in MULTY_GAME. TUTORIAL and any other mode keep the default
            // 0, so the time-over check passes on the first frame after the first finish.
            retireTimer = 10;
        }
        else if (gameMode == RIDING_GAME_MODE.PVE_4PLAYER)
        {
            // AI ID list for the current stage level; SetCourse reads the same list again to turn
            // the chosen positions into IDs.
            List<int> levelAiIdList = TableManager.GetInstance().dicPveAiPerLvData[GameStruct.Instance.Get_StageLevel()];

            // Draws three distinct positions by rejection: a repeated draw undoes the increment
            // and tries again. Example with five entries: draws 2, 2, 4, 0 give [2, 4, 0]. The
            // level list needs at least three entries, or no third distinct position exists and
            // the loop never ends.
            for (int i = 0; i < 3; i++)
            {
                // Random.Range with ints excludes the upper bound, so the index is always a valid
                // position in levelAiIdList.
                int pickIdx = UnityEngine.Random.Range(0, levelAiIdList.Count);
                if (randomIdxList.Contains(pickIdx))
                {
                    i--;
                }
                else
                {
                    randomIdxList.Add(pickIdx);
                }
            }

            retireTimer = 10;
        }
        else if (gameMode == RIDING_GAME_MODE.MULTY_GAME)
        {
            retireTimer = 20;
        }

        // Public, so the AI line-up can also be built from a given index list; here it receives
        // the list built above.
        SetCourse(gameMode, randomIdxList);
    }

    /// <summary>
    /// 마지막 짜맞추기
    /// </summary>
    /// <param name="gameMode"></param>
    /// <param name="randomIdxList">Init_CreateCourse에서 만들어진 리스트</param>
    #region 코스 데이터 짜맞추기
    public void SetCourse(RIDING_GAME_MODE gameMode, List<int> randomIdxList)
    {
        if (gameMode == RIDING_GAME_MODE.PVE_4PLAYER)
        {
            // With fewer than three positions no AI at all is created for this mode.
            if (randomIdxList.Count < 3)
            {
                return;
            }
            // randomIdxList holds positions into this table list, not AI IDs; the AI ID is
            // levelAiIdList[position].
            List<int> levelAiIdList = TableManager.GetInstance().dicPveAiPerLvData[GameStruct.Instance.Get_StageLevel()];

            for (int i = 0; i < randomIdxList.Count; i++)
            {
                AIData aiData = TableManager.GetInstance().GetAIData(levelAiIdList[randomIdxList[i]]);
                // AI riders take 2P, 3P and 4P in order (i + 2 for i = 0..2), leaving only 1P
                // unassigned here.
                GameObject ai = Get_CreatedAI(aiData.iAIIndex, (PlayerNum)(i + 2));

                {
                    // Reads back the number Get_CreatedAI assigned and gives that rider a starting
                    // rank weight of 0 in the UI.
                    PlayerNum playerNum = ai.GetComponent<RGSK.OpponentControl>().Get_AIPlayerNum();
                    PlayUIManager.dicRaceRankWeight.Add(playerNum, 0);
                }
            }
        }
        else if (gameMode == RIDING_GAME_MODE.WORLD_GRAND_PRIX)
        {
            //월드 그랜프리
            Get_CreatedAI(GlobalDataManager.GetInstance().iEnemyCharIdx, PlayerNum.Player_Num2);

            // Grand prix uses a single AI as 2P, whose character index comes from
            // GlobalDataManager's iEnemyCharIdx.
            PlayUIManager.dicRaceRankWeight.Add(PlayerNum.Player_Num2, 0);
        }
        else if (gameMode == RIDING_GAME_MODE.TUTORIAL)
        {
            #region 튜토리얼용 점프대 비활성화

            for (int i = 0; i < tutoDisableJump.Length; i++)
            {
                if (tutoDisableJump[i] != null)
                {
                    tutoDisableJump[i].SetActive(false);
                }
            }
            #endregion

            GameObject TutorialMgrPrefab = Resources.Load("Prefabs/Tutorial/TutorialPlayScene") as GameObject;
            GameObject createTutorialMgr = Instantiate(TutorialMgrPrefab);

            TutorialMgrPlay tutorialMgr = createTutorialMgr.GetComponent<TutorialMgrPlay>();
            // Assigning transform.parent keeps the world position, so local position and scale are
            // reset to put the manager at the UI root's origin at unit scale.
            tutorialMgr.transform.parent = PlayUIManager.transform;
            tutorialMgr.transform.localPosition = Vector3.zero;
            tutorialMgr.transform.localScale = Vector3.one;
        }
    }
    #endregion
    #region 인스턴스 생성 함수
    /// <summary>
    /// 라이더 데이터를 작성하고 형성한다.
    /// </summary>
    private void Init_CreateRider()
    {
        // Counts created riders; it is the index both into playerDataList and into the shuffled
        // standby slots.
        int rideridx = 0;

        // Iterates startPlayerInfo pairs of player number and cloth index; in tutorial mode this
        // includes the 1P entry Init_TutorialState added.
        var iterStartPlayerInfo = GameStruct.Instance.startPlayerInfo.GetEnumerator();

        #region 출발 라이더 번호 무작위 추출

        List<int> riderStandbyRnd = new List<int>();
        // Builds a random order of standby slots 1 to 4 by rejection, since Random.Range(1, 5)
        // excludes 5. Draws 3, 3, 1, 4, 2 give [3, 1, 4, 2]. Only four slots exist, so a fifth
        // start entry would index past this list.
        while (riderStandbyRnd.Count < 4)
        {
            int standbyNum = UnityEngine.Random.Range(1, 5);
            if (riderStandbyRnd.Contains(standbyNum))
            {
                continue;
            }
            else
            {
                riderStandbyRnd.Add(standbyNum);
            }
        }
        #endregion

        while (iterStartPlayerInfo.MoveNext())
        {
            PlayerRaceData playerdata = new PlayerRaceData();
            // Added before Init_RiderPlayer, which fetches it back by rideridx; this lines up
            // because entries are appended in the same order rideridx counts.
            playerDataList.Add(playerdata);

            // Each rider gets the locally selected play character as characterID, whatever its
            // start entry holds.
            playerdata.characterID = (int)ItemDB.userData.Get_PlayCharacterEnum();

            Transform playerObj = Init_RiderPlayer(rideridx, iterStartPlayerInfo.Current.Key, iterStartPlayerInfo.Current.Value, riderStandbyRnd[rideridx], playerdata);




            {
                // Each player number gets a rank weight of 0, after the AI numbers SetCourse
                // already registered.
                PlayUIManager.dicRaceRankWeight.Add(iterStartPlayerInfo.Current.Key, 0);
            }



            // Player riders get their own minimap camera and a red icon.
            SetMinimapTarget(playerObj, playerdata.playerNum);

            rideridx++;
        }



        //PlayUI및 다른 UI컨트롤부분에서 필요한 부분 초기화
        PlayUIManager.Init_PlayUI();
        // UI setup runs only after every rider and AI has been created and given a rank weight.
        PlayUIManager.SetRankUI();
    }

    /// <summary>
    /// AI 라이더를 생성하고 장비, 출발 위치, 미니맵 아이콘을 설정한다.
    /// </summary>
    /// <param name="aiID"></param>
    /// <param name="playerNum"></param>
    /// <returns></returns>
    public GameObject Get_CreatedAI(int aiID, PlayerNum playerNum)
    {
        // The prefab path comes from the AI table row; the clone's OpponentControl is what the
        // rest of the race talks to.
        AIData aiData = TableManager.GetInstance().GetAIData(aiID);
        string path = aiData.Get_AIPrefabPath();
        RGSK.OpponentControl ai = Instantiate(Resources.Load(path) as GameObject).GetComponent<RGSK.OpponentControl>();

        var aiModel = ai.GetComponent<BaseCharModel>();
        AddItemToModel(aiModel, aiData);

        // The number is set before Init_AiData and before it is read back as the dictionary key; a
        // number already in dicOpponetControl makes Dictionary.Add throw.
        ai.Set_AIPlayerNum(playerNum);

        // Each AI takes a random start position from CourseMapInfo.
        ai.Init_AiData(aiData, CourseMapInfo.Instance.GetRandomStartPosition());

        dicOpponetControl.Add(ai.Get_AIPlayerNum(), ai);

        // AI markers are white and get no minimap camera of their own.
        SetMinimapIcon(ai.transform, playerNum);
        return ai.gameObject;
    }

    public void AddItemToModel(BaseCharModel aiModel, AIData aiData)
    {

        // Each wear slot's basic item is looked up by the negated result of Get_BasicWearUID for
        // that slot and the AI's body ID; a null item leaves that slot's look-out data null.
        ItemData helmetItem = TableManager.GetInstance().Get_DBItem(-ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_HELMET, aiData.iBodyID));
        ItemData clothItem = TableManager.GetInstance().Get_DBItem(-ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_JERSEY, aiData.iBodyID));
        ItemData pantsItem = TableManager.GetInstance().Get_DBItem(-ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_PANTS, aiData.iBodyID));
        ItemData glovesItem = TableManager.GetInstance().Get_DBItem(-ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_GLOVES, aiData.iBodyID));
        ItemData shoesItem = TableManager.GetInstance().Get_DBItem(-ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_SHOES, aiData.iBodyID));
        ItemData safepadItem = TableManager.GetInstance().Get_DBItem(-ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_PADS, aiData.iBodyID));

        ItemLookOutData helmetLookOutData = null;
        ItemLookOutData clothLookOutData = null;
        ItemLookOutData pantsLookOutData = null;
        ItemLookOutData glovesLookOutData = null;
        ItemLookOutData shoesLookOutData = null;
        ItemLookOutData safePadLookOutData = null;

        if (helmetItem != null)
            helmetLookOutData = TableManager.GetInstance().GetItemLookOutData(helmetItem.lookOutInfo);
        if (clothItem != null)
            clothLookOutData = TableManager.GetInstance().GetItemLookOutData(clothItem.lookOutInfo);
        if (pantsItem != null)
            pantsLookOutData = TableManager.GetInstance().GetItemLookOutData(pantsItem.lookOutInfo);
        if (glovesItem != null)
            glovesLookOutData = TableManager.GetInstance().GetItemLookOutData(glovesItem.lookOutInfo);
        if (shoesItem != null)
            shoesLookOutData = TableManager.GetInstance().GetItemLookOutData(shoesItem.lookOutInfo);
        if (safepadItem != null)
            safePadLookOutData = TableManager.GetInstance().GetItemLookOutData(safepadItem.lookOutInfo);


        #region 인간 장비 선정
        //1. 헬멧
        if (aiData.helmatPath == string.Empty || aiData.helmatTexturePath == string.Empty)
        {
            // For each wear slot the AI row's own model and texture paths are used; if either is
            // empty, both paths come from the slot's look-out data for the body ID instead. The
            // comparison is with string.Empty, so only an empty string, not null, selects the
            // fallback.
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                helmetLookOutData.
                Get_PathData(PathType.ModlePath, aiData.iBodyID),
                helmetLookOutData.
                Get_PathData(PathType.MaterialPath, aiData.iBodyID));
        }
        else
        {
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                aiData.helmatPath,
                aiData.helmatTexturePath);
        }

        //2. 저지
        if (aiData.jerseyPath == string.Empty || aiData.jerseyTexturePath == string.Empty)
        {
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                clothLookOutData.
                Get_PathData(PathType.ModlePath, aiData.iBodyID),
                clothLookOutData.
                Get_PathData(PathType.MaterialPath, aiData.iBodyID));
        }
        else
        {
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                aiData.jerseyPath,
                aiData.jerseyTexturePath);
        }

        //3. 팬츠
        if (aiData.pantsPath == string.Empty || aiData.pantsTexturePath == string.Empty)
        {
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                pantsLookOutData.
                Get_PathData(PathType.ModlePath, aiData.iBodyID),
                pantsLookOutData.
                Get_PathData(PathType.MaterialPath, aiData.iBodyID));
        }
        else
        {
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                aiData.pantsPath,
                aiData.pantsTexturePath);
        }

        //4. 장갑
        if (aiData.glovesPath == string.Empty || aiData.glovesTexturePath == string.Empty)
        {
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                glovesLookOutData.
                Get_PathData(PathType.ModlePath, aiData.iBodyID),
                glovesLookOutData.
                Get_PathData(PathType.MaterialPath, aiData.iBodyID));
        }
        else
        {
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                aiData.glovesPath,
                aiData.glovesTexturePath);
        }
        //5. 신발
        if (aiData.shoesPath == string.Empty || aiData.shoesTexturePath == string.Empty)
        {
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                shoesLookOutData.
                Get_PathData(PathType.ModlePath, aiData.iBodyID),
                shoesLookOutData.
                Get_PathData(PathType.MaterialPath, aiData.iBodyID));
        }
        else
        {
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                aiData.shoesPath,
                aiData.shoesTexturePath);
        }
        //6. 보호대
        if (aiData.safePadPath == string.Empty || aiData.safePadTexturePath == string.Empty)
        {
            //보호대가 없으면 null임
            if (safePadLookOutData.Get_PathData(PathType.ModlePath, aiData.iBodyID) != null)
            {
                // Pads are optional: the look-out fallback adds them only when it yields a model
                // path, unlike the other five wear slots.
                aiModel.
                    Progress_AddEquipmentPartsByItemData(
                    safePadLookOutData.
                    Get_PathData(PathType.ModlePath, aiData.iBodyID),
                    safePadLookOutData.
                    Get_PathData(PathType.MaterialPath, aiData.iBodyID));
            }
        }
        else
        {
            aiModel.
                Progress_AddEquipmentPartsByItemData(
                aiData.safePadPath,
                aiData.safePadTexturePath);
        }
        #endregion

        #region 자전거 선정
        //1. 프레임
        aiModel.
            Progress_AddEquipmentPartsByItemData(
            aiData.bFramePath,
            aiData.bFrameTexturePath);

        //2. 서스펜션
        aiModel.
            Progress_AddEquipmentPartsByItemData(
            aiData.bSusPath,
            aiData.bSusTexturePath);
        //3. 기어
        aiModel.
            Progress_AddEquipmentPartsByItemData(
            aiData.bGearPath,
            aiData.bGearTexturePath);
        //4. 앞바퀴
        aiModel.
            Progress_AddEquipmentPartsByItemData(
            aiData.bFrontWheelPath,
            aiData.bFrontWheelTexturePath);
        //5. 뒷바퀴
        aiModel.
            Progress_AddEquipmentPartsByItemData(
            aiData.bRearWheelPath,
            aiData.bRearWheelTexturePath);
        //6. 안장
        aiModel.
            Progress_AddEquipmentPartsByItemData(
            aiData.bSaddlePath,
            aiData.bSaddleTexturePath);
        #endregion

        // The animator is set only after all wear and bike parts have been added.
        aiModel.SetAnimator();

    }
    /// <summary>
    /// 플레이어 라이더 데이터를 생성한다. + 플레이어 라이더 데이터를 리스트에 추가시킨다.(인원 인덱스 및 번호 배치)
    /// </summary>
    /// <param name="rideridx">플레이어 형성 인원 인덱스 번호</param>
    /// <param name="num">플레이어 번호(출발시 정보에서 가져옴)</param>
    /// <param name="multyModeClothIdx">멀티플레이 모드에서만 쓰이는 > 캐릭터 종류 데이터 > 캐릭터 모델링 데이터</param>
    /// <param name="iStanbyIdx"> 출발 대기시 라이더 위치 인덱스</param>
    /// <param name="data">플레이어 캐릭터의 정보 데이터(즉 캐릭터 이다)</param>
    /// <returns></returns>
    private Transform Init_RiderPlayer(int rideridx, PlayerNum num, int multyModeClothIdx, int iStanbyIdx , PlayerRaceData data)
    {
        // Fetches the entry Init_CreateRider just appended at this index; it is the same object as
        // data, so data.characterID below reads the value set there.
        PlayerRaceData playerdata = GetPlayerData(rideridx);
        playerdata.playerNum = num;

        //멀티 플레이에서 쓰이는 게임 오브젝트의 경우
        // - 플레이어의 옷 모델링이다.
        // - 캐릭터만 지정해주면 됨(나머지 장비는 캐릭터 본체의 정보만 가져옴)

        MultyRacingClothData multyRacingClothData = TableManager.GetInstance().GetMultyRacingClothData(multyModeClothIdx);
        // The cloth data decides the body in Get_CharacterObjectsData; if the lookup yields null,
        // the user's play character is used.
        GameObject[] characterObj = Get_CharacterObjectsData(multyRacingClothData);

        // The array first holds prefabs from Resources; these assignments replace them with scene
        // instances, element 0 the runner and element 1 the rider.
        characterObj[0] = Instantiate(characterObj[0]);
        characterObj[1] = Instantiate(characterObj[1]);

        playerdata.runnerPlayer = characterObj[0].GetComponent<RunnerControll>();
        playerdata.riderPlayer = characterObj[1].GetComponent<RiderControll>();

        Transform startTransform = null;

        // The tutorial starts from start position 1 every time; other modes draw a random start
        // position, as the AI do.
        if (Check_GameMode(RIDING_GAME_MODE.TUTORIAL))
        {
            startTransform = CourseMapInfo.Instance.GetStartPosition(1);
        }
        else
        {
            startTransform = CourseMapInfo.Instance.GetRandomStartPosition();
        }


        // The rider gets its start transform, number and standby slot; the runner gets this race
        // manager and the same character ID.
        playerdata.GetRider.Init_PlayerParts(startTransform, num, iStanbyIdx, data.characterID);
        playerdata.GetRunner.Init_Player(this, num, data.characterID);

        //1. 카메라 설정
        CamBasePos cambase = CameraMgr.Instance.GetCamBasePos(num);
        // Each player number has its own camera base, whose flexible camera is stored on the race
        // data and given the rider's number.
        playerdata.flexibleCam = cambase.ownFlexibleCam;
        playerdata.flexibleCam.playerNum = playerdata.GetRider.Get_PlayerNum;
        cambase.InitCamBasePos(num);
        cambase.SetTarget(RideMode.RideBike);

        //2. 캐릭터 스탯 적용
        InGameStatData ingameStat = new InGameStatData(ItemDB.Get_CharacterDB());
        // Stats are built from ItemDB's character data, not from the start entry's cloth index.
        playerdata.Init_InGameStat(ingameStat);

        // The rider's transform is returned so the caller can aim the minimap camera and icon at
        // it.
        return playerdata.GetRider.transform;
    }

    #region 미니맵 아이콘
    public void SetMinimapIcon(Transform target, PlayerNum num)
    {
        //임시로 1P, 2P, 3P, 4P를 동일하게 함
        WorldFollow iconFollow = Instantiate(minimapIcon).GetComponent<WorldFollow>();
        iconFollow.SetTarget(target, num);
        iconFollow.GetComponent<SpriteRenderer>().color = Color.white;
        iconFollow.transform.localScale = new Vector3(10, 10, 10);
    }

    public void SetMinimapTarget(Transform target, PlayerNum num)
    {
        // Each player rider gets its own minimap camera clone aimed at its transform.
        MinimapCamera cam = Instantiate(miniMapCamera).GetComponent<MinimapCamera>();
        cam.SetTarget(target);


        ///임시로 1P, 2P, 3P, 4P를 동일하게 함
        #region 미니맵 아이콘 설정
        WorldFollow iconFollow = Instantiate(minimapIcon).GetComponent<WorldFollow>();
        iconFollow.SetTarget(target, num);
        iconFollow.GetComponent<SpriteRenderer>().color = Color.red;
        iconFollow.transform.localScale = new Vector3(10, 10, 10);
        #endregion
    }
    #endregion
    #region 미니맵 카메라
    private void UpdatePlayerCamera()
    {
        // Both counts are stored for other readers, but the camera rectangles are split using
        // GetRiderCount, which returns 1.
        iRiderCount = GameStruct.Instance.startPlayerInfo.Count;
        iWantedRiderCount = GameStruct.Instance.wantedPlayerCount;

        CameraMgr.Instance.FlexibleCameraSetRect(GetRiderCount());
    }
    #endregion
    #endregion
    #endregion

    #region 인게임 관련 UI<- DownHillRider -> PlayUIManager

    /// <summary>
    /// 튜토리얼 진행 여부를 판정함
    /// </summary>
    private void Init_TutorialState()
    {
        //튜토리얼 클리어 시기가 지나지 않았고 멀티게임도 아니다
        if (ItemDB.Check_TutorialFinished_Race() == false && gameMode != RIDING_GAME_MODE.MULTY_GAME)
        {
            //튜토리얼 모드로 바꾸고
            gameMode = RIDING_GAME_MODE.TUTORIAL;
            //플레이 캐릭터를 스티브로 강제한 후
            GlobalDataManager.GetInstance().Set_CharacterEnum = KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE;
            //1P를 튜토리얼 출전자로
            GameStruct.Instance.startPlayerInfo.Add(PlayerNum.Player_Num1, 21010001);
        }
    }

    /// <summary>
    /// Tears down in the same order as the scene-change coroutines, without clearing ghost data:
    /// players, then the info object, then all cameras.
    /// </summary>
    public void CallDestroyGamdObj()
    {
        DestroyPlayerObject();
        DestroyGameStruct();
        CameraMgr.Instance.DestroyAllCamera();
    }


    public long CallGetResultTime()
    {
        // Elapsed race time in milliseconds; it grows while racing and is frozen once
        // Racing_Ending stops the stopwatch.
        return sw.ElapsedMilliseconds;
    }



    //슈트 모델링 제작에 따른 추가코드 작성
    private GameObject[] Get_CharacterObjectsData(MultyRacingClothData multyModeClothData)
    {
        // Element 0 is the carry-setup prefab and element 1 the rider prefab; Init_RiderPlayer
        // instantiates both.
        GameObject[] newCharacterData = new GameObject[2];

        // The user's play character is the default body; multiplayer cloth data, when present,
        // replaces it.
        int iBodyID = (int)ItemDB.userData.Get_PlayCharacterEnum();
        //>멀티일 땐 강제로 변경
        if (multyModeClothData != null) iBodyID = multyModeClothData.iBodyID;




        // Unknown body IDs fall back to the same prefabs as KEY_CHARACTER_STEVE.
        if (iBodyID == (int)KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE) //Steve
        {
            newCharacterData[0] = Resources.Load("Prefabs/RiderRace/st_Base_Carry_Setup") as GameObject;
            newCharacterData[1] = Resources.Load("Prefabs/RiderRace/st_Base_Rider_Steve") as GameObject;
        }
        else if (iBodyID == (int)KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA) //Syneza
        {
            newCharacterData[0] = Resources.Load("Prefabs/RiderRace/de_Base_Carry_Setup") as GameObject;
            newCharacterData[1] = Resources.Load("Prefabs/RiderRace/de_Base_Rider_Syneza") as GameObject;
        }
        else if (iBodyID == (int)KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE) //Malie
        {
            newCharacterData[0] = Resources.Load("Prefabs/RiderRace/ma_Base_Carry_Setup") as GameObject;
            newCharacterData[1] = Resources.Load("Prefabs/RiderRace/ma_Base_Rider_Marie") as GameObject;
        }
        else
        {
            newCharacterData[0] = Resources.Load("Prefabs/RiderRace/st_Base_Carry_Setup") as GameObject;
            newCharacterData[1] = Resources.Load("Prefabs/RiderRace/st_Base_Rider_Steve") as GameObject;
        }
        return newCharacterData;
    }


    /// <summary>
    /// 스킬 시전시 부스터 게이지 추가 연산
    /// </summary>
    /// <param name="skillID"></param>
    /// <returns></returns>
    public float Get_SkillBoostEnergy(SteveSkill skillID)
    {
        // Boost added per skill: 20 for SKILL_03 and SKILL_06, 10 for SKILL_01 and SKILL_04, and 5
        // for any other skill.
        if (skillID.Equals(SteveSkill.SKILL_03) ||
            skillID.Equals(SteveSkill.SKILL_06))
        {
            return 20.0f;
        }
        else if (skillID.Equals(SteveSkill.SKILL_01) ||
            skillID.Equals(SteveSkill.SKILL_04))
        {
            return 10.0f;
        }

        return 5.0f;
    }


    /// <summary>
    /// 게임모드 체크
    /// </summary>
    /// <param name="check"></param>
    /// <returns></returns>
    public bool Check_GameMode(RIDING_GAME_MODE check)
    {
        return gameMode.Equals(check);
    }

    public RIDING_GAME_MODE Get_GameMode()
    {
        return gameMode;
    }

    /// <summary>
    /// 레이싱 상태 체크
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool Check_RacingState(RacingState value)
    {
        return racingState.Equals(value);
    }

    public void Set_RacingStateChange(RacingState state)
    {
        racingState = state;

        // Raicng_Riding is the start signal: timing begins, riders below GetRiderCount start, then
        // every AI starts. Stopwatch.Start resumes from the current elapsed time rather than
        // resetting it.
        if (racingState == RacingState.Raicng_Riding)
        {
            //스탑워치 체크 시작
            sw.Start();

            // GetRiderCount returns 1, so only the first player entry is started here.
            for (int i = 0; i < GetRiderCount(); i++)
            {
                GetPlayerData(i).GetRider.Progress_StartRacing();
            }

            //AI 출발
            GameStartAI();
        }
        else if (racingState == RacingState.Racing_Ending)
        {
            // Racing_Ending only stops timing; any other state is just stored.
            SetRacingTimeEnd();
        }
    }

    public void PlayerGoalIn(PlayerNum goalInPlayerNum)
    {
        PlayerRaceData data = GetPlayerData(goalInPlayerNum);



        bool isWinner = false;

        // The first finisher of any kind, player or AI, is the winner and starts the retire
        // countdown in Update.
        if (playerRankList.Count == 0)
        {
            isWinner = true;
            winnerGoalIn = true;
        }

        // Example: one AI already finished, so Count is 1 and this player gets rank 2 and is not
        // the winner.
        ResultRank rank = (ResultRank)(playerRankList.Count + 1);
        Set_AddRank(rank);

        data.Set_ResultRank(rank);
        data.Set_Winner(isWinner);
    }

    public void AIGoalIn(PlayerNum playerNum)
    {
        bool isWinner = false;

        // The winner flag is set even when no opponent below matches playerNum, though then no
        // rank is recorded.
        if (playerRankList.Count == 0)
        {
            isWinner = true;
            winnerGoalIn = true;
        }

        ResultRank rank = ResultRank.Rank_Playing;

        foreach (KeyValuePair<PlayerNum, RGSK.OpponentControl> c in dicOpponetControl)
        {
            RGSK.OpponentControl opponentCtrl = c.Value;

            // Scans for the AI with this number; only the first match gets the next rank, the
            // winner flag and the rank.
            if (opponentCtrl.Get_AIPlayerNum() == playerNum)
            {
                rank = (ResultRank)(playerRankList.Count + 1);
                Set_AddRank(rank);

                opponentCtrl.Set_Winnder(isWinner);
                opponentCtrl.Set_ResultRank(rank);
                break;
            }
        }
    }

    /// <summary>
    /// Progress 레이스 진행 상황에 대한 1위부터 시작으로 리스트에 추가한다.
    /// </summary>
    /// <param name="rank"></param>
    public void Set_AddRank(ResultRank rank)
    {
        // No check for duplicates or order; callers compute the rank as Count + 1 just before
        // calling.
        playerRankList.Add(rank);
    }



    /// <summary>
    /// 플레이어 오브젝트를 파괴한다.
    /// </summary>
    public void DestroyPlayerObject()
    {
        // Calls Progress_DestroyObj on each player entry, then once more on the first entry.
        for (int i = 0; i < GetPlayerDataList().Count; i++)
        {
            GetPlayerData(i).Progress_DestroyObj();
        }
        GetPlayerData(0).Progress_DestroyObj();
    }

    public void DestroyGameStruct()
    {
        // Looks the info object up by name at call time.
        GameObject downHillInfoStruct = GameObject.Find("DownHillInfoStruct");
        Destroy(downHillInfoStruct);
    }




    public void PushRestartGame()
    {
        //카메라를 파괴하고 씬을 다시 불러 재시작하게끔.
        CameraMgr.Instance.DestroyAllCamera();
        // StartCoroutine runs Progress_LoadSantorini at once up to its first yield, so the async
        // scene load begins before the players are destroyed below.
        StartCoroutine(Progress_LoadSantorini());
        //라이더 플레이어 파괴
        DestroyPlayerObject();
    }

    IEnumerator Progress_LoadSantorini()
    {
        AsyncOperation sceneLoad = SceneManager.LoadSceneAsync("Santorini", LoadSceneMode.Single);
        // With activation held off, Unity's load progress stops at 0.9 until allowSceneActivation
        // is set, which is the point this loop waits for.
        sceneLoad.allowSceneActivation = false;
        while (sceneLoad.progress < 0.9f)
        {
            yield return null;
        }
        sceneLoad.allowSceneActivation = true;
        UnityEngine.Debug.Log(GlobalDataManager.GetInstance().miniMapName);
        // The minimap scene named in GlobalDataManager is loaded on top of the main scene, then
        // the play UI is paused.
        SceneManager.LoadScene(GlobalDataManager.GetInstance().miniMapName, LoadSceneMode.Additive);
        playUI.GamePause(true);

    }


    /// <summary>
    /// 주행 시간 체크를 종료한다.
    /// </summary>
    private void SetRacingTimeEnd()
    {
        sw.Stop();
    }



    /// <summary>
    /// 부스터 게이지 반환
    /// </summary>
    /// <param name="playerNumber"></param>
    /// <returns></returns>
    public float Call_GetBoosterGage(PlayerNum playerNumber)
    {
        // Player numbers map to list indices by subtracting one, the same mapping as
        // GetPlayerData(PlayerNum); a number whose value is 2 reads index 1.
        int playerIndex = ((int)playerNumber) - 1;
        PlayerRaceData player = GetPlayerData(playerIndex);
        return player.Get_BoosterGauge();
    }

    /// <summary>
    /// HP를 반환
    /// </summary>
    /// <param name="playerNumber"></param>
    /// <returns></returns>
    public float Call_GetHPPercent(PlayerNum playerNumber)
    {
        // Same number-to-index mapping as Call_GetBoosterGage.
        int playerIndex = ((int)playerNumber) - 1;
        PlayerRaceData player = GetPlayerData(playerIndex);
        return player.Get_HPGauge();
    }




    /// <summary>
    /// PlayerNum(e.g 1P, 2P, 3P..)에 따라 플레이어 컨트롤을 반환한다.
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public PlayerRaceData GetPlayerData(PlayerNum num)
    {
        // A number whose value exceeds the entry count returns null, e.g. value 2 with a single
        // entry.
        if (playerDataList.Count < (int)num)
        {
            return null;
        }
        int index = (int)num - 1;

        return playerDataList[index];
    }

    /// <summary>
    /// index에 대한 플레이어 컨트롤을 반환한다.
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public PlayerRaceData GetPlayerData(int index)
    {
        // Indices at or past Count return null instead of throwing.
        if (index >= playerDataList.Count)
        {
            return null;
        }
        return playerDataList[index];
    }

    public List<PlayerRaceData> GetPlayerDataList()
    {
        return playerDataList;
    }

    /// <summary>
    /// 인게임에 참석한 라이더의 수를 반환한다.
    /// </summary>
    /// <returns></returns>
    public int GetRiderCount()
    {
        // Fixed at 1 whatever the start entries hold; the timer UI, the camera split and the start
        // loop all use this value.
        return 1;
    }



    public IEnumerator GoTitleScene()
    {
        // Ghost data is cleared and players, the info object and cameras torn down before the
        // title scene loads.
        GhostSaveObjMgr.ClearGhostData();
        DestroyPlayerObject();
        DestroyGameStruct();

        CameraMgr.Instance.DestroyAllCamera();
        SceneManager.LoadScene(KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_TITLE_SCENE));
        yield return null;
    }

    public IEnumerator GoHomeScene()
    {
        GhostSaveObjMgr.ClearGhostData();

        //! 정보구조체 파괴
        DestroyPlayerObject();
        DestroyGameStruct();

        //! 카메라 파괴(혹시나 노리는 버그코드)
        CameraMgr.Instance.DestroyAllCamera();

        //! 씬 이동
        AsyncOperation sceneLoad = SceneManager.LoadSceneAsync(KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_HOME_SCENE), LoadSceneMode.Single);
        // Waits until the async load reports 0.9, then also calls LoadScene for the same scene in
        // single mode.
        while (sceneLoad.progress < 0.9f)
        {
            yield return null;
        }
        sceneLoad.allowSceneActivation = true;
        SceneManager.LoadScene(KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_HOME_SCENE));
        yield return null;
    }

    public IEnumerator GoMultyPlayerSettingScene()
    {
        // Same teardown as GoTitleScene, then loads the multiplayer character setting scene.
        GhostSaveObjMgr.ClearGhostData();
        DestroyPlayerObject();
        DestroyGameStruct();
        CameraMgr.Instance.DestroyAllCamera();
        SceneManager.LoadScene(KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_MULTY_PLAYER_CHAR_SETTING_SCENE));
        yield return null;
    }

    public IEnumerator GoNowLoadingScene()
    {
        // Yields one frame and does nothing else.
        yield return null;
    }




    /// <summary>
    /// 고스트 충돌체 데이터 저장.
    /// </summary>
    /// <param name="ghostSaveObj"></param>
    public void SaveGhostColliderData(GameObject ghostSaveObj)
    {
        // Forwards the object to GhostColliderObjMgr's static SaveGhostColliderData.
        GhostColliderObjMgr.SaveGhostColliderData(ghostSaveObj);
    }

    public float GetRetireTimer
    {
        get
        {
            // Seconds left in the retire countdown; it can go below 0 after time over, and
            // CheckTimeOver reads it.
            return retireTimer;
        }
    }

    public bool IsRetirePlayer(PlayerNum playerNum)
    {
        try
        {
            return retirePlayerList.Contains(playerNum);
        }
        catch
        {
            // Any exception from the lookup is treated as the player having retired.
            return true;
        }
    }
    //AI출발 on 명령
    private void GameStartAI()
    {
        // Called after the player riders are started, each time the state is set to Raicng_Riding.
        foreach (KeyValuePair<PlayerNum, RGSK.OpponentControl> c in dicOpponetControl)
        {
            c.Value.Progress_StartRacing();
        }
    }
    #endregion
}
