/*
 * Runs the free-mode entry popup. Init_JusrRacePopup shows the best record, the level-20 locks, a
 * one-time tutorial, and either the remaining free-entry count or the ad start button.
 * Button_Start spends a free entry when one is left and starts the race at once; otherwise it
 * shows a rewarded ad, and Progress_ShowResult starts the race only when the ad finishes.
 * Button_Close closes the consumable popup first if it is open, and only the next close releases
 * the home screen lock and clears the next map.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class FreeModePopup : MonoBehaviour {
    [SerializeField] UILabel bestRecord;
    [SerializeField] GameObject consumablePopup;
    /// <summary>
    /// Only Button_Start's own check reads this; the ad callback starts the race directly.
    /// </summary>
    private bool canPlay;

    // 프리모드 무료 입장 횟수 프로세스 관리.
    [Header("프리모드 AD 관련 처리")]
    [SerializeField] GameObject adStart;
    [SerializeField] UILabel noneAdStartLabel;
    [SerializeField] GameObject freeModeLock;
    [SerializeField] GameObject freeMode20Lock;

    CharacterDB charDB;

    [Header("프리모드 첫 튜토리얼")]
    [SerializeField] GameObject fistTuto;

    public void Init_JusrRacePopup()
    {
        // Stores the CharacterDB that Button_Start uses, so this method has to run before any
        // start button press.
        charDB = ItemDB.Get_CharacterDB();
        gameObject.SetActive(true);

        bestRecord.text = string.Format("[{0}]", ItemDB.Get_CharacterDB().Get_FreeModeRecord());
        freeModeLock.SetActive(ItemDB.Get_CharacterLv() < 20);
        freeMode20Lock.SetActive(ItemDB.Get_CharacterLv() < 20);

        // The tutorial shows on the first opening only; the flag is cleared right after, so later
        // openings skip it.
        fistTuto.SetActive(ItemDB.Get_UserData().firstFreeMode);
        ItemDB.Get_UserData().firstFreeMode = false;

        // Exactly one of the ad start button and the free-count label is visible at a time.
        bool hasFreeCount = charDB.Check_LeftFreeModeCount();
        adStart.SetActive(!hasFreeCount);
        noneAdStartLabel.gameObject.SetActive(hasFreeCount);
        // 0. 텍스트 경로 로드
        noneAdStartLabel.text = string.Format("{0} {1}/{2}", TableManager.GetInstance().Get_LocalizationText(60002327),
            charDB.Get_FreeModeLeftCount(), 5);
        noneAdStartLabel.trueTypeFont = TableManager.GetInstance().Get_FontData();
    }


    //---------------------- 버튼 관련 처리 -----------------------//
    public void Button_Close()
    {
        if (consumablePopup.activeSelf)
            Button_CounsumableClose();
        else
        {
            HomeScene.Instance.ScreenLock = false;
            HomeScene.Instance.SetNexRaceMap = null;
            gameObject.SetActive(false);
        }
    }

    public void Button_Start()
    {
        // Below level 20 the press does nothing, matching the lock overlays set in
        // Init_JusrRacePopup.
        if (ItemDB.Get_CharacterLv() < 20)
            return;
        
        
        canPlay = false;
        // 광고 보고 무료입장 체크
        
        if (charDB.Check_LeftFreeModeCount())
        {
            // Spends one free entry, then falls through to the start block below.
            charDB.Progress_FreeModeCountReduce();
            canPlay = true;
        }
        else
        {
            // The ad callback starts the race once the ad has finished.
            UnityAdsHelper.Instance.Progress_ShowRewardedAd(new ShowOptions() { resultCallback = Progress_ShowResult });
            return;
        }

        if (canPlay)
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
            HomeScene.Instance.Progress_StartJustRace();
            HomeScene.Instance.SetNexRaceMap = "World_10";
        }
    }

    public void Button_CounsumableClose()
    {
        consumablePopup.gameObject.SetActive(false);
    }

    /// <summary>
    /// Ad completion callback. Only Finished starts the race, using the same steps as a free entry;
    /// Skipped and Failed just log and leave the popup open without spending a free entry.
    /// </summary>
    void Progress_ShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("광고 성공.");
                canPlay = true;
                SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
                HomeScene.Instance.Progress_StartJustRace();
                HomeScene.Instance.SetNexRaceMap = "World_10";
                break;
            case ShowResult.Skipped:
                Debug.Log("광고 스킵.");
                canPlay = false;
                break;
            case ShowResult.Failed:
                Debug.LogError("광고 실패.");
                canPlay = false;
                break;
        }
    }
}
