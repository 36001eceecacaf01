using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The home screen's hub. It brings up the playing character's home (the home model with the
/// character, from Prefabs/Home), the task buttons of the street, home, office and gym (copies of
/// homeMenuBTPrefab, one per HomeTaskInfo of CharacterButtonInfo), the portrait with the level and
/// the gold and AP labels. The player books tasks on the buttons; TaskReservationSystem runs the
/// booked tasks one after another: Progress_TaskStart spends a task's cost, and when its processing
/// time has passed on the game clock Progress_TaskFinish pays its rewards, exp and stat items,
/// saves, and opens the level-up popup when a level is reached.
/// Partial: the other files (Box, Cash, Mode, Profile, Skill) hold the members of their parts; the
/// popups of those parts open through the partial hooks declared at the end of this file.
/// </summary>
public partial class HomeScene : BaseScene
{
    public static HomeScene Instance = null;

    // 방을 돌리는 시간
    private const float SPIN_TIME = 1.0f;

    [Header("캐릭터 정보")]
    [SerializeField] private HomePortrait homePortrait;
    [SerializeField] private UILabel goldLabel;
    [SerializeField] private UILabel apLabel;

    [Header("태스크 버튼 (원본과, 방마다 놓이는 곳)")]
    [SerializeField] private HomeMenuBT homeMenuBTPrefab;
    [SerializeField] private Transform streetButtonRoot;
    [SerializeField] private Transform homeButtonRoot;
    [SerializeField] private Transform officeButtonRoot;
    [SerializeField] private Transform gymButtonRoot;

    [Header("팝업")]
    [SerializeField] private LevelUpPopup levelUpPopup;
    [SerializeField] private TaskRefillPopup taskRefillPopup;
    [SerializeField] private GemRequirePopup gemRequirePopup;
    [SerializeField] private GameQuitPopup gameQuitPopup;

    [Header("거리")]
    [SerializeField] private Animator streetDoorAnimator;
    [SerializeField] private Animator dogNpcAnimator;

    // 예약된 태스크들이 쓸 AP (아직 쓰지 않음)
    [HideInInspector] public int actionReservationPoint = 0;
    // 예약된 태스크들이 쓸 골드
    private int goldReservationPoint = 0;

    private CharacterDB curDBPack = null;
    private CharacterButtonInfo characterButtonInfo = null;

    // 집 모델과 그 안의 캐릭터 (없으면 3D 없이 진행)
    private GameObject homeObj = null;
    private CharacterBase character = null;

    // 캐릭터가 있는 방
    private HOME_ROOM eCurRoom = HOME_ROOM.STREET_ROOM;
    private bool isSpinning = false;

    // 방마다의 버튼과, 그 입력을 받는지
    private Dictionary<HOME_ROOM, List<HomeMenuBT>> dicRoomButtons = new Dictionary<HOME_ROOM, List<HomeMenuBT>>();
    private Dictionary<HOME_ROOM, bool> dicRoomButtonEvent = new Dictionary<HOME_ROOM, bool>();

    // 예약
    private TaskReservationSystem taskReservationSystem = new TaskReservationSystem();
    private List<HomeMenuBT> reservedButtons = new List<HomeMenuBT>();
    private bool isReservationRunning = false;
    private HomeMenuBT selectButton = null;

    // 진행 중인 태스크와 끝나는 시각 (게임 시간)
    private HomeTaskInfo workingTask = null;
    private float workingTaskEndTime = 0.0f;
    // 마지막으로 시작을 요청받은 태스크
    private HomeTaskInfo startedTask = null;

    // 튜토리얼 중 끝낸 태스크 수
    private int tutoTaskCount = 0;

    // 다음 레이스 맵
    private string nextRaceMap = null;

    #region 기본 세팅
    private void Awake()
    {
        Instance = this;

        // 새 플레이어면 기본 데이터를 만든다 (이미 있으면 그대로)
        ItemDB.Init_CharBasicDataInsert();
        curDBPack = ItemDB.Get_CharacterDB();

        // 팝업과 버튼 원본은 꺼둔 채로 시작
        homeMenuBTPrefab.gameObject.SetActive(false);
        levelUpPopup.gameObject.SetActive(false);
        taskRefillPopup.gameObject.SetActive(false);
        gemRequirePopup.gameObject.SetActive(false);
        gameQuitPopup.gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        DelegateEvent.e_NotifyPlayCharacterAnimation += Progress_PlayCharacterAnimation;
        DelegateEvent.e_NotifyPlayHomeObjectAnimation += Progress_PlayHomeObjectAnimation;
    }

    private void OnDisable()
    {
        DelegateEvent.e_NotifyPlayCharacterAnimation -= Progress_PlayCharacterAnimation;
        DelegateEvent.e_NotifyPlayHomeObjectAnimation -= Progress_PlayHomeObjectAnimation;
    }

    private void Start()
    {
        FadeIn(fadeInDuration);

        if (curDBPack == null)
        {
            Debug.LogError("HomeScene Start CharacterDB null Error");
            return;
        }

        Init_Home();
        Init_Buttons();
        Show_RoomButtons(eCurRoom);

        homePortrait.Init_Portrait(curDBPack);
        Progress_ButtonByLevel();
        Refresh_MoneyLabel();
        Progress_RefreshBoxInfo();
        Init_DailyEvent();

        Debug.Log(string.Format("HomeScene {0} Lv.{1} Gold {2} AP {3}",
            GlobalDataManager.Get_CharacterEnName(), curDBPack.Get_LevelString(), curDBPack.Get_FinalGold(), curDBPack.Get_FinalAP()));
    }

    private void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }

        ItemDB.Progress_Save();
    }

    /// <summary>
    /// The home model of the playing character and the character in it, put in the start room.
    /// </summary>
    private void Init_Home()
    {
        KEY_OBJECT_LIST homeKey = KEY_OBJECT_LIST.KEY_HOME_STEVE_SETUP;
        if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA))
        {
            homeKey = KEY_OBJECT_LIST.KEY_HOME_SYNEZA_SETUP;
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE))
        {
            homeKey = KEY_OBJECT_LIST.KEY_HOME_MARIE_SETUP;
        }

        GameObject prefab = Resources.Load<GameObject>(KeyEnum.GetKeyValue(homeKey));
        if (prefab != null)
        {
            homeObj = Instantiate(prefab, Vector3.zero, Quaternion.Euler(0.0f, Get_RoomAngle(eCurRoom), 0.0f));
            homeObj.name = prefab.name;
            character = homeObj.GetComponentInChildren<CharacterBase>(true);
        }

        if (character == null)
        {
            Debug.LogWarning("HomeScene no home character : " + KeyEnum.GetKeyValue(homeKey));
            return;
        }

        character.Init_Character(eCurRoom);
    }

    /// <summary>
    /// One button per task of each room, from CharacterButtonInfo; a cool time left from the last
    /// visit shows again on its button.
    /// </summary>
    private void Init_Buttons()
    {
        characterButtonInfo = new CharacterButtonInfo(GlobalDataManager.GetInstance().Get_CharacterNameEnum);

        Init_RoomButtons(HOME_ROOM.STREET_ROOM, characterButtonInfo.dicStreetButton, streetButtonRoot);
        Init_RoomButtons(HOME_ROOM.HOME_ROOM, characterButtonInfo.dicHomeButton, homeButtonRoot);
        Init_RoomButtons(HOME_ROOM.OFFICE_ROOM, characterButtonInfo.dicWorkButton, officeButtonRoot);
        Init_RoomButtons(HOME_ROOM.GYM_ROOM, characterButtonInfo.dicGymButton, gymButtonRoot);
    }

    private void Init_RoomButtons(HOME_ROOM room, Dictionary<HOME_BT_TYPE, HomeTaskInfo> dicButton, Transform root)
    {
        List<HomeMenuBT> buttons = new List<HomeMenuBT>();

        int order = 0;
        foreach (HomeTaskInfo info in dicButton.Values)
        {
            HomeMenuBT bt = Instantiate(homeMenuBTPrefab, root);
            bt.SetParentHomeScene(this);
            bt.Set_HomeCharacter(character);
            bt.Set_TaskOrder(order++);
            bt.Init_HomeTaskInfo(info);
            bt.gameObject.SetActive(true);

            TaskData taskData = info.Get_TaskData();
            if (taskData != null && !taskData.Check_CoolTimeIsDone())
            {
                bt.Progress_StartClockAlarm(taskData.Get_LeftCoolTime());
            }

            buttons.Add(bt);
        }

        dicRoomButtons[room] = buttons;
        dicRoomButtonEvent[room] = true;
    }
    #endregion

    private void Update()
    {
        if (workingTask != null && Time.time >= workingTaskEndTime)
        {
            Progress_TaskFinish();
        }

        Refresh_MoneyLabel();

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Progress_GameQuitPopup();
        }
    }

    private void Refresh_MoneyLabel()
    {
        if (curDBPack == null)
        {
            return;
        }

        goldLabel.text = curDBPack.Get_FinalGold().ToString();
        apLabel.text = curDBPack.Get_FinalAP().ToString();
    }

    public CharacterButtonInfo Get_CharacterButtonData()
    {
        return characterButtonInfo;
    }

    #region 방
    public HOME_ROOM Get_Room()
    {
        return eCurRoom;
    }

    public bool Check_Room(HOME_ROOM room)
    {
        return eCurRoom == room;
    }

    /// <summary>
    /// Turns the home to a room: the model turns for SPIN_TIME, then the character changes into the
    /// room's outfit. The character counts as working until the turn is over.
    /// </summary>
    public void Progress_SpinningHome(HOME_ROOM room)
    {
        if (isSpinning || eCurRoom == room || room == HOME_ROOM.NONE)
        {
            return;
        }

        StartCoroutine(Progress_Spinning(room));
    }

    private IEnumerator Progress_Spinning(HOME_ROOM room)
    {
        isSpinning = true;

        if (homeObj != null)
        {
            float fromAngle = Get_RoomAngle(eCurRoom);
            float toAngle = Get_RoomAngle(room);
            float time = 0.0f;
            while (time < SPIN_TIME)
            {
                time += Time.deltaTime;
                homeObj.transform.rotation = Quaternion.Euler(0.0f, Mathf.Lerp(fromAngle, toAngle, time / SPIN_TIME), 0.0f);
                yield return null;
            }
        }
        else
        {
            yield return new WaitForSeconds(SPIN_TIME);
        }

        eCurRoom = room;
        Show_RoomButtons(room);
        if (character != null)
        {
            character.RoomTypeCharacterPart(room);
        }

        isSpinning = false;
    }

    // 방마다 집 모델의 각도
    private float Get_RoomAngle(HOME_ROOM room)
    {
        switch (room)
        {
            case HOME_ROOM.HOME_ROOM: return HomeDefine.HomeRotation;
            case HOME_ROOM.OFFICE_ROOM: return HomeDefine.WorkRotation;
            case HOME_ROOM.GYM_ROOM: return HomeDefine.GymRotation;
        }
        return HomeDefine.StreetRotation;
    }

    // 그 방의 버튼만 보임
    private void Show_RoomButtons(HOME_ROOM room)
    {
        streetButtonRoot.gameObject.SetActive(room == HOME_ROOM.STREET_ROOM);
        homeButtonRoot.gameObject.SetActive(room == HOME_ROOM.HOME_ROOM);
        officeButtonRoot.gameObject.SetActive(room == HOME_ROOM.OFFICE_ROOM);
        gymButtonRoot.gameObject.SetActive(room == HOME_ROOM.GYM_ROOM);
    }

    // 다음 방 (거리 → 집 → 오피스 → 체육관 → 거리)
    public void Button_NextRoom()
    {
        if (Check_ScreenLock() || Check_CharacterIsWorking())
        {
            return;
        }

        switch (eCurRoom)
        {
            case HOME_ROOM.STREET_ROOM: Progress_SpinningHome(HOME_ROOM.HOME_ROOM); break;
            case HOME_ROOM.HOME_ROOM: Progress_SpinningHome(HOME_ROOM.OFFICE_ROOM); break;
            case HOME_ROOM.OFFICE_ROOM: Progress_SpinningHome(HOME_ROOM.GYM_ROOM); break;
            default: Progress_SpinningHome(HOME_ROOM.STREET_ROOM); break;
        }
    }

    // 이전 방
    public void Button_PrevRoom()
    {
        if (Check_ScreenLock() || Check_CharacterIsWorking())
        {
            return;
        }

        switch (eCurRoom)
        {
            case HOME_ROOM.GYM_ROOM: Progress_SpinningHome(HOME_ROOM.OFFICE_ROOM); break;
            case HOME_ROOM.OFFICE_ROOM: Progress_SpinningHome(HOME_ROOM.HOME_ROOM); break;
            case HOME_ROOM.HOME_ROOM: Progress_SpinningHome(HOME_ROOM.STREET_ROOM); break;
            default: Progress_SpinningHome(HOME_ROOM.GYM_ROOM); break;
        }
    }
    #endregion

    #region 캐릭터
    /// <summary>
    /// The character is busy: the home is turning, a task is in progress, or it is walking or doing
    /// an activity.
    /// </summary>
    public bool Check_CharacterIsWorking()
    {
        if (isSpinning || workingTask != null)
        {
            return true;
        }

        return character != null && (character.IsMoving || character.IsCharcterAnimation);
    }

    // 캐릭터가 태스크 위치로 걷는 중인지
    public bool Check_CharacterTaskMoving()
    {
        return character != null && character.IsMoving;
    }

    /// <summary>
    /// A street button asked for a character animation (the storage): the character walks there; with
    /// no character the street object's part runs at once.
    /// </summary>
    private void Progress_PlayCharacterAnimation(GameObject obj, KEY_ANIM_LIST eAnim)
    {
        // 태스크가 도는 동안 (화면 잠금) 은 집을 떠나지 않음
        if (Check_ScreenLock())
        {
            return;
        }

        if (character != null)
        {
            character.AnimationController(eAnim);
        }
        else
        {
            Progress_PlayHomeObjectAnimation(null, eAnim);
        }
    }

    /// <summary>
    /// The character reached a street object: the storage opens the inventory, the shop the shop.
    /// </summary>
    private void Progress_PlayHomeObjectAnimation(GameObject obj, KEY_ANIM_LIST eAnim)
    {
        if (eAnim == KEY_ANIM_LIST.KEY_STREET_STORAGE)
        {
            FadeOut(fadeOutDuration, "Progress_LoadInventoryScene");
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_BUY)
        {
            FadeOut(fadeOutDuration, "Progress_LoadShopScene");
        }
    }

    // 거리의 문 열기 (열리는 상태의 StreetDoorOpen 이 강아지를 움직임)
    public void Progress_SteetDoorOpen()
    {
        streetDoorAnimator.SetTrigger(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_DOOR_OPEN));
    }

    public void Progress_PlayDogNpcOpenDoor()
    {
        dogNpcAnimator.SetTrigger(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_STREET_DOG_ACTIVE_IDLE001));
    }
    #endregion

    #region 버튼
    public void SetSelectButton(HomeMenuBT bt)
    {
        if (selectButton != null)
        {
            selectButton.FocusState = false;
        }

        selectButton = bt;
        if (selectButton != null)
        {
            selectButton.FocusState = true;
        }
    }

    /// <summary>
    /// Turns the input of a room's buttons on or off (a button below its level stays off).
    /// </summary>
    public void EventButtonList(HOME_ROOM room, bool active)
    {
        List<HomeMenuBT> buttons;
        if (!dicRoomButtons.TryGetValue(room, out buttons))
        {
            return;
        }

        dicRoomButtonEvent[room] = active;
        for (int i = 0; i < buttons.Count; i++)
        {
            Set_ButtonEnable(buttons[i], active);
        }
    }

    private void Set_ButtonEnable(HomeMenuBT bt, bool active)
    {
        bool enable = active && bt.Get_TaskInfo() != null && bt.Get_TaskInfo().Check_TaskLevel();

        Collider[] colliders = bt.GetComponentsInChildren<Collider>(true);
        for (int i = 0; i < colliders.Length; i++)
        {
            colliders[i].enabled = enable;
        }
    }

    /// <summary>
    /// Buttons open from their level on: a button below it is greyed and takes no input. Run at the
    /// start and when the level-up popup closes.
    /// </summary>
    public void Progress_ButtonByLevel()
    {
        foreach (KeyValuePair<HOME_ROOM, List<HomeMenuBT>> pair in dicRoomButtons)
        {
            List<HomeMenuBT> buttons = pair.Value;
            for (int i = 0; i < buttons.Count; i++)
            {
                bool open = buttons[i].Get_TaskInfo() != null && buttons[i].Get_TaskInfo().Check_TaskLevel();
                buttons[i].taskIcon.color = open ? Color.white : new Color(0.3f, 0.3f, 0.3f);
                Set_ButtonEnable(buttons[i], dicRoomButtonEvent[pair.Key]);
            }
        }
    }

    public void Button_Shop()
    {
        if (Check_ScreenLock())
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        FadeOut(fadeOutDuration, "Progress_LoadShopScene");
    }

    public void Progress_LoadShopScene()
    {
        SceneManager.LoadScene(KeyEnum.GetKeyValue(KEY_SCENE_LIST.KEY_SHOP_SCENE));
    }

    public void Progress_LoadInventoryScene()
    {
        SceneManager.LoadScene(KeyEnum.GetKeyValue(KEY_SCENE_LIST.KEY_INVENTORY_SCENE));
    }

    public void Progress_ShowSkillPopup(bool show)
    {
        if (show && Check_ScreenLock())
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        ScreenLock = show;
        Show_SkillPopup(show);
    }

    public void Progress_ShowGrandPrixPopup()
    {
        if (Check_ScreenLock())
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        Show_GrandPrixPopup();
    }

    public void Progress_PopupJustRace()
    {
        if (Check_ScreenLock())
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        Show_JustRacePopup();
    }

    public void Progress_ShowRaceMapSelectPopup(HomeMenuBT bt)
    {
        if (Check_ScreenLock())
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        Show_RaceMapSelectPopup(bt);
    }

    public void Progress_ShowProfilePopup()
    {
        if (Check_ScreenLock())
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        Show_ProfilePopup();
    }

    /// <summary>
    /// The race chosen in a race popup (a course, the free mode map, a boss's map); null when the
    /// popup is closed without racing.
    /// </summary>
    public string SetNexRaceMap
    {
        set { nextRaceMap = value; }
    }
    #endregion

    #region 태스크 예약
    /// <summary>
    /// Books a task button, or takes it out when it is booked already (TaskReservationSystem). A task
    /// below its level is refused; a task whose cost no longer fits beside the booked ones opens the
    /// AP refill popup (AP) or is refused (gold); a task with no runs left opens the task refill
    /// popup. The booked tasks start running at once.
    /// </summary>
    public void Progress_TaskReservation(HomeMenuBT bt)
    {
        HomeTaskInfo info = bt.Get_TaskInfo();
        if (info == null || info.Get_TaskData() == null || !info.Check_TaskLevel())
        {
            return;
        }

        if (!reservedButtons.Contains(bt) && info.Get_Count() > 0 && !Check_TaskCostFits(info))
        {
            return;
        }

        int prevCount = taskReservationSystem.Get_ScheduledCount();
        taskReservationSystem.Progress_TaskReservation(bt);
        int curCount = taskReservationSystem.Get_ScheduledCount();

        if (curCount > prevCount)
        {
            reservedButtons.Add(bt);
        }
        else if (curCount < prevCount)
        {
            reservedButtons.Remove(bt);
        }
        Refresh_ReservationPoint();

        Progress_StartTaskEvent();
    }

    // 예약된 것들과 함께 비용을 낼 수 있는지 (AP 가 모자라면 충전 팝업)
    private bool Check_TaskCostFits(HomeTaskInfo info)
    {
        CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(info.Get_TaskUID());
        if (taskData == null)
        {
            return false;
        }

        if (taskData.iUseResourceID == (int)TYPE_KEY.RESOURCE_ACTION_POINT
            && curDBPack.Get_FinalAP() - actionReservationPoint < taskData.iUseResourceVal)
        {
            Progress_APFillPopup();
            return false;
        }

        if (taskData.iUseResourceID == (int)TYPE_KEY.RESOURCE_GOLD
            && curDBPack.Get_FinalGold() - goldReservationPoint < taskData.iUseResourceVal)
        {
            Debug.Log("HomeScene not enough gold : " + info.sName);
            return false;
        }

        return true;
    }

    // 예약된 태스크들의 AP, 골드 합
    private void Refresh_ReservationPoint()
    {
        actionReservationPoint = 0;
        goldReservationPoint = 0;

        for (int i = 0; i < reservedButtons.Count; i++)
        {
            CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(reservedButtons[i].Get_TaskUID());
            if (taskData == null)
            {
                continue;
            }

            if (taskData.iUseResourceID == (int)TYPE_KEY.RESOURCE_ACTION_POINT)
            {
                actionReservationPoint += taskData.iUseResourceVal;
            }
            else if (taskData.iUseResourceID == (int)TYPE_KEY.RESOURCE_GOLD)
            {
                goldReservationPoint += taskData.iUseResourceVal;
            }
        }
    }

    public void Progress_TaskReservationEffect()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
    }

    public void Progress_TaskUnReservationEffect()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
    }

    /// <summary>
    /// Runs the booked tasks, unless they are running already.
    /// </summary>
    public void Progress_StartTaskEvent()
    {
        if (isReservationRunning || taskReservationSystem.Get_ScheduledCount() <= 0)
        {
            return;
        }

        StartCoroutine(Progress_ReservationRun());
    }

    private IEnumerator Progress_ReservationRun()
    {
        isReservationRunning = true;
        yield return StartCoroutine(taskReservationSystem.Task);
        isReservationRunning = false;
    }

    // 방금 시작한 태스크는 예약에서 빠짐
    public void Progress_ReservationDone()
    {
        if (startedTask != null && startedTask.myBt != null)
        {
            reservedButtons.Remove(startedTask.myBt);
        }
        Refresh_ReservationPoint();
    }

    public void Progress_AddTutoTaskCount()
    {
        if (!ItemDB.Check_TutorialFinished_All())
        {
            tutoTaskCount++;
        }
    }
    #endregion

    #region 태스크 진행
    /// <summary>
    /// Starts a task: its cost (AP or gold, from its table row) is spent, one run is used, the
    /// character starts the activity and the button counts the processing time down. A cost that
    /// can no longer be paid starts nothing.
    /// </summary>
    public void Progress_TaskStart(HomeTaskInfo task)
    {
        startedTask = task;
        if (task == null)
        {
            return;
        }

        CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(task.Get_TaskUID());
        if (taskData == null)
        {
            return;
        }

        if (!ItemDB.Process_SpendMoneyType((TYPE_KEY)taskData.iUseResourceID, taskData.iUseResourceVal))
        {
            Debug.Log("HomeScene task cost not paid : " + task.sName);
            if (taskData.iUseResourceID == (int)TYPE_KEY.RESOURCE_ACTION_POINT)
            {
                Progress_APFillPopup();
            }
            if (task.myBt != null)
            {
                StartCoroutine(Progress_TaskButtonRestore(task.myBt));
            }
            return;
        }

        // 횟수 차감 (저장됨)
        task.Set_CountChange(-1);

        workingTask = task;
        workingTaskEndTime = Time.time + taskData.iProcessingTime;

        if (task.myBt != null)
        {
            task.myBt.Progress_StartClockAlarm(taskData.iProcessingTime);
        }

        if (character != null)
        {
            character.AnimationController(task.Get_CharacterAni());
        }

        Refresh_MoneyLabel();
    }

    // 시작하지 못한 태스크 버튼을 원래대로 (예약 진행이 원을 켠 뒤)
    private IEnumerator Progress_TaskButtonRestore(HomeMenuBT bt)
    {
        yield return new WaitUntil(() => !Check_CharacterTaskMoving());
        yield return null;
        bt.UnreservationTask();
    }

    /// <summary>
    /// The task's processing time has passed: its rewards (gold, exp, stat items...) are given, the
    /// task is counted, the data saved, and a level reached opens the level-up popup.
    /// </summary>
    private void Progress_TaskFinish()
    {
        HomeTaskInfo task = workingTask;
        workingTask = null;

        CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(task.Get_TaskUID());
        int prevLevel = curDBPack.Get_Level();

        if (taskData != null)
        {
            Dictionary<int, int> rewards = TableManager.GetInstance().Get_TaskReward(taskData);
            foreach (KeyValuePair<int, int> reward in rewards)
            {
                ItemDB.Set_ObtainItem(reward.Key, reward.Value);
            }
        }

        HOME_ROOM room = task.Get_TaskData().Get_Room();
        curDBPack.Progress_TaskStatistics(room);
        ItemDB.Progress_Save();
        questPanel.Progress_SyncDailyQuest();

        if (character != null)
        {
            character.AnimationSettingToEnd();
        }

        if (task.myBt != null)
        {
            task.Refresh_Button();
            if (room == HOME_ROOM.GYM_ROOM)
            {
                task.myBt.Progress_GymStatupLabel();
            }
        }

        Refresh_MoneyLabel();

        int curLevel = curDBPack.Get_Level();
        if (curLevel > prevLevel)
        {
            levelUpPopup.Init_LevelUpInfo(curLevel);
        }
    }
    #endregion

    #region 팝업
    public void Progress_APFillPopup()
    {
        taskRefillPopup.Init_APRefill();
    }

    public void Progress_TaskReFillPopup(HomeMenuBT bt)
    {
        taskRefillPopup.Init_TaskCountRefill(bt);
    }

    // 보석이 모자랄 때
    public void Init_GemRequirePopup()
    {
        gemRequirePopup.Init_Popup();
    }

    // 보석 부족 팝업에서 캐쉬샵으로
    public void Button_ShortGem()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        Show_CashShopGem();
    }

    private void Progress_GameQuitPopup()
    {
        gameQuitPopup.gameObject.SetActive(!gameQuitPopup.gameObject.activeSelf);
    }

    public void Button_GameQuit()
    {
        ItemDB.Progress_Save();
        Application.Quit();
    }

    public void Button_GameQuitCancel()
    {
        gameQuitPopup.gameObject.SetActive(false);
    }
    #endregion

    #region 뒤 파트의 팝업 (각 파트가 자기 파일에서 채움)
    // 스킬 팝업 열기, 닫기 (스킬)
    partial void Show_SkillPopup(bool show);
    // 월드 그랑프리 팝업 (레이스 모드)
    partial void Show_GrandPrixPopup();
    // 자유 레이스 팝업 (레이스 모드)
    partial void Show_JustRacePopup();
    // 맵 선택 팝업 (레이스 모드)
    partial void Show_RaceMapSelectPopup(HomeMenuBT bt);
    // 프로필 팝업 (프로필)
    partial void Show_ProfilePopup();
    // 캐쉬샵의 보석 (캐쉬샵)
    partial void Show_CashShopGem();
    #endregion
}
