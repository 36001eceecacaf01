/*
 * Second in-race tutorial step. Start sets the touch buttons as in the first step, unpauses the
 * game, switches on the tutorial UI, hides the minimap and leaves only left, right and brake
 * usable. After one second of game time the game pauses again, the speech box appears with the
 * popup sound, and skip unlocks one second later in real time. Pressing skip plays the traffic
 * effect, hides this step and resumes play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaySceneTuto01 : MonoBehaviour
{
    [SerializeField] private UILabel mrLeeSpeech;
    private PlayerUI playScene;

    [SerializeField] private GameObject speechObj;

    [SerializeField] private BoxCollider buttonCollider;
    [SerializeField] private GameObject skipObj;

    void Start ()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);

        playScene.leftTouchBtn.SetActive(true);
        playScene.rightTouchBtn.SetActive(true);
        playScene.brakeTouchBtn.SetActive(true);

        playScene.jumpTouchBtn.SetActive(false);
        playScene.boosterTouchBtn.SetActive(false);


        mrLeeSpeech.TextKey = 60002349;

        PlayUIManager.Instance.GamePause(false);
        PlayUIManager.Instance.Progress_TutorialUIActive();

        playScene.SetActiveMinimap(false);

        playScene.Set_BoosterButtonAble(false);
        playScene.Set_JumpButtonAble(false);
        playScene.Set_LeftButtonAble(true);
        playScene.Set_RightButtonAble(true);
        playScene.Set_BrakeButtonAbel(true);
        playScene.SetActiveMinimap(false);

        StartCoroutine(Progress_InputActive());

        buttonCollider.enabled = false;
        skipObj.SetActive(false);
    }

    IEnumerator Progress_SkipActive()
    {
        yield return new WaitForSecondsRealtime(1f);

        buttonCollider.enabled = true;
        skipObj.SetActive(true);
    }

    IEnumerator Progress_InputActive()
    {
        // This is a scaled-time wait, so the second of free riding counts only while the game
        // runs, as it does after the unpause in Start.
        yield return new WaitForSeconds(1f);
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.popupSound);

        PlayUIManager.Instance.GamePause(true);
        speechObj.SetActive(true);

        StartCoroutine(Progress_SkipActive());
    }

    public void Button_NextTutorial()
    {
        PlayUIManager.Instance.PlayTrafficEffect();

        gameObject.SetActive(false);
        PlayUIManager.Instance.GamePause(false);
    }
}
