/*
 * In-race speech step. Start checks for player 0's UI, shows the left, right and brake buttons,
 * hides jump and booster, and pauses the game. It then fills the portrait from the tutorial
 * manager and fills the speech label with the English text of the configured text-table entry. A
 * real-time coroutine ends the step by hiding this object, unpausing and activating the next
 * element.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaySceneTuto03 : MonoBehaviour
{
    public float timer;

    [SerializeField] private UISprite mrLeeImg;
    [SerializeField] private UILabel mrLeeSpeech;
    [SerializeField] private int drLeeSpeedTextIdx;

    [SerializeField] private UISprite rightTouchImg;
    [SerializeField] private UISprite leftTouchImg;

    [SerializeField] private TutorialMgrPlay tutorialMgrPlay;
    [SerializeField] private GameObject nextTutotialElement;
    [SerializeField] private GameObject ps4UIObject;
    [SerializeField] private GameObject mobileUIObject;

    bool end = false;

    private PlayerUI playScene;

    void Start ()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);

        if (playScene == null)
        {
            return;
        }


        playScene.leftTouchBtn.SetActive(true);
        playScene.rightTouchBtn.SetActive(true);
        playScene.brakeTouchBtn.SetActive(true);

        playScene.jumpTouchBtn.SetActive(false);
        playScene.boosterTouchBtn.SetActive(false);

        PlayUIManager.Instance.GamePause(true);

        mrLeeImg.spriteName = tutorialMgrPlay.GetMrLeeImgPath();
        mrLeeImg.MakePixelPerfect();        

        TextData data = TableManager.GetInstance().GetTextData(drLeeSpeedTextIdx);
        // With no text entry, Start returns before the sound, the platform setup and the
        // coroutine, after GamePause(true) has already been called.
        if (data == null)
        {
            return;
        }

        mrLeeSpeech.text = data.strEnText;
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.popupSound);

        Init_PlatformSetting();
        StartCoroutine(DrLeeSpeech());
    }

    void Init_PlatformSetting()
    {
        mobileUIObject.SetActive(true);
        ps4UIObject.SetActive(false);


        mobileUIObject.SetActive(true);
        ps4UIObject.SetActive(false);

    }

    private void Update()
    {
        if(end == true)
        {
            this.gameObject.SetActive(false);
        }
    }

    IEnumerator DrLeeSpeech() 
    {
        // The wait is timer scaled by 1e-05, so a timer of 100000 gives one second; real time
        // keeps it unaffected by Time.timeScale.
        yield return new WaitForSecondsRealtime(timer * 1e-05f);
         
        end = true;

        // The lines after this still run, because a coroutine finishes its current step before the
        // deactivation halts it.
        this.gameObject.SetActive(false);
        PlayUIManager.Instance.GamePause(false);
        nextTutotialElement.SetActive(true);
    }
}
