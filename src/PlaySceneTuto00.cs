/*
 * First in-race tutorial popup. Start shows the left, right and brake touch buttons of player 0's
 * UI, hides jump and booster, pauses the game, and shows the speech with the popup sound. Skip
 * becomes usable after 0.8 s of real time, and pressing it hides this popup and activates
 * PlaySceneTuto01.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaySceneTuto00 : MonoBehaviour
{
    [SerializeField] private UILabel mrLeeSpeech;
    private DownHillRider downHillRider;
    private PlayUIManager playScene;

    [Header("다음 튜토리얼")]
    [SerializeField] private PlaySceneTuto01 playSceneTuto01;

    [SerializeField] private BoxCollider buttonCollider;
    [SerializeField] private GameObject skipObj;

    void Start ()
    {
        playScene = PlayUIManager.Instance;

        playScene.Get_PlayerUI(0).leftTouchBtn.SetActive(true);
        playScene.Get_PlayerUI(0).rightTouchBtn.SetActive(true);
        playScene.Get_PlayerUI(0).brakeTouchBtn.SetActive(true);

        playScene.Get_PlayerUI(0).jumpTouchBtn.SetActive(false);
        playScene.Get_PlayerUI(0).boosterTouchBtn.SetActive(false);

        playScene.GamePause(true);

        mrLeeSpeech.TextKey = 60002348;

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.popupSound);
        buttonCollider.enabled = false;
        skipObj.SetActive(false);

        StartCoroutine(Progress_SkipActive());
    }

    IEnumerator Progress_SkipActive()
    {
        // WaitForSecondsRealtime ignores Time.timeScale, so this reveal still happens even if the
        // GamePause call in Start stops scaled time.
        yield return new WaitForSecondsRealtime(0.8f);

        buttonCollider.enabled = true;
        skipObj.SetActive(true);
    }

    public void Button_NextTutorial()
    {
        gameObject.SetActive(false);
        playSceneTuto01.gameObject.SetActive(true);
    }
}
