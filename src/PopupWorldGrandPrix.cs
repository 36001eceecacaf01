/*
 * Opens and closes the World Grand Prix popup and forwards start, close and load checks to
 * WorldGrandPrixBossManager. Opening locks the home screen, starts the boss manager and then
 * refreshes it, and shows the first-time tutorial once before clearing its flag. Closing releases
 * the lock, clears the next race map and then closes the boss manager.
 */
using UnityEngine;

public class PopupWorldGrandPrix : MonoBehaviour {

    [Header("월드 그랑프리 관리오브젝트")]
    [SerializeField] WorldGrandPrixBossManager bossManager;

    [Header("월드그랑프리 첫 튜토리얼")]
    [SerializeField] GameObject fistTuto;

    public void Refresh_ShowWorldGrandPrixPopup()
    {
        HomeScene.Instance.ScreenLock = true;
        gameObject.SetActive(true);
        bossManager.Progress_StartBossManager();
        bossManager.Refresh_Start();

        fistTuto.SetActive(ItemDB.Get_UserData().firstWorldGrandPrix);
        ItemDB.Get_UserData().firstWorldGrandPrix = false;
    }

    public void Progress_Start()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        bossManager.Progress_RaceStart();
    }

    public void Button_Close()
    {
        HomeScene.Instance.ScreenLock = false;
        HomeScene.Instance.SetNexRaceMap = null;
        gameObject.SetActive(false);

        bossManager.Button_Close();
    }

    public bool Check_BossLoadFinish()
    {
        return bossManager.Check_BossLoadFinish();
    }
}
