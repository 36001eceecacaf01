/*
 * Hosts the shared race-ready frame for three race modes. Each Show_ method sets the title key,
 * activates the frame, initialises its mode popup, refreshes player info, shows the matching
 * button detail and rebinds the start button to that mode's start handler. A close request either
 * dismisses the consumable popup and restores the boss panel, or closes all three mode popups and
 * the frame. During tutorials the close button's collider is disabled and a start arrow is shown.
 */
using UnityEngine;

public class RaceReadyPopup : MonoBehaviour
{
    [Header("레이스 준비 팝업 라벨")]
    [SerializeField] private LocalizeLabel popupLabel;

    [Header("레이스 팝업들")]
    [SerializeField] private MapSelectPopup mapSelectPopup;
    [SerializeField] private PopupWorldGrandPrix worldGrandPrixPopup;
    [SerializeField] private FreeModePopup freeModePopup;
    [SerializeField] private RaceReadyPlayerInfo plyerInfo;
    [Header("시작버튼")]
    [SerializeField] private UIButton startButton;

    [Header("레이스 시작 버튼 세부 정보들")]
    [SerializeField] private GameObject[] buttonInfos;

    [Header("아이템 장착 팝업")]
    [SerializeField] private GameObject consumablePopup;
    [Header("월드 그랑프리 보스 패널")]
    [SerializeField] private GameObject worldGrandPrixBossRoot;

    [Header("플레이어 게이지")]
    [SerializeField] private GageStatInfo[] infos;

    [Header("튜토리얼 레이스 시작 화살표")]
    [SerializeField] private GameObject raceStartArrow;

    [Header("튜토리얼 팝업 닫기 버튼")]
    [SerializeField] private GameObject tutoPopupClose;

    private void Awake()
    {
        // Reserves slot 0 of the start button's click list. Each Show_ method replaces that slot,
        // so the button runs only the handler of the mode shown last.
        startButton.onClick.Add(new EventDelegate());

        for(int i=0;i<infos.Length;i++)
        {
            infos[i].Refresh_All();
        }
    }

    private void Start()
    {
        if(ItemDB.Check_TutorialFinished_All() == false)
        {
            tutoPopupClose.GetComponent<BoxCollider>().enabled = false;
            raceStartArrow.SetActive(true);
        }
    }

    public void Show_MapSelectPopup(HomeMenuBT bt)
    {
        popupLabel.TextKey = 60002325;

        gameObject.SetActive(true);
        mapSelectPopup.Init_MapSelectPopup(bt);

        plyerInfo.Refresh_PlayerInfo();

        // buttonInfos holds one detail object per mode, in the order map select, world grand prix,
        // free mode, and exactly one of them is shown.
        buttonInfos[0].SetActive(true);
        buttonInfos[1].SetActive(false);
        buttonInfos[2].SetActive(false);

        startButton.onClick[0] = new EventDelegate(mapSelectPopup.Button_Start);
    }

    public void Show_WorldGrandPrixPopup()
    {
        popupLabel.TextKey = 60002217;

        gameObject.SetActive(true);
        worldGrandPrixPopup.Refresh_ShowWorldGrandPrixPopup();

        plyerInfo.Refresh_PlayerInfo();

        buttonInfos[0].SetActive(false);
        buttonInfos[1].SetActive(true);
        buttonInfos[2].SetActive(false);

        startButton.onClick[0] = new EventDelegate(worldGrandPrixPopup.Progress_Start);
    }

    public void Show_FreeModePopup()
    {
        popupLabel.TextKey = 60002365;

        gameObject.SetActive(true);
        freeModePopup.Init_JusrRacePopup();

        plyerInfo.Refresh_PlayerInfo();

        buttonInfos[0].SetActive(false);
        buttonInfos[1].SetActive(false);
        buttonInfos[2].SetActive(true);

        startButton.onClick[0] = new EventDelegate(freeModePopup.Button_Start);  
    }

    /// <summary>
    /// True while the frame or any of the three mode popups is active, even after the frame itself
    /// has been hidden.
    /// </summary>
    public bool Check_IsActive()
    {
        return gameObject.activeSelf ||
        mapSelectPopup.gameObject.activeSelf ||
        freeModePopup.gameObject.activeSelf ||
        worldGrandPrixPopup.gameObject.activeSelf;
    }

    public void Button_Close()
    {
        // While the consumable popup is open, a close request only dismisses that popup; a second
        // close then shuts the whole frame.
        if (consumablePopup.activeSelf == true)
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
            Button_CounsumableClose();
        }
        else
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
            mapSelectPopup.Button_Close();
            freeModePopup.Button_Close();
            worldGrandPrixPopup.Button_Close();
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The consumable popup and the world grand prix boss panel are shown alternately.
    /// </summary>
    public void Button_ConsumablePopup()
    {
        consumablePopup.gameObject.SetActive(true);
        worldGrandPrixBossRoot.SetActive(false);
    }

    public void Button_CounsumableClose()
    {
        consumablePopup.gameObject.SetActive(false);
        worldGrandPrixBossRoot.SetActive(true);
    }
}
