/*
 * In-race speech step that also sets the touch-button highlights. Start pauses the game and fills
 * the portrait and the English speech text from the text table. It enables the right button's
 * TweenScale, disables the left one and hides the second brake image. A real-time coroutine then
 * hides this object, unpauses the game and activates the next element.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaySceneTuto06 : MonoBehaviour
{
    public float timer;

    [SerializeField] private UISprite mrLeeImg;
    [SerializeField] private UILabel mrLeeSpeech;
    [SerializeField] private int drLeeSpeedTextIdx;

    [SerializeField] private UISprite rightTouchBtnImg;
    TweenScale rightTouchTweenScale;

    [SerializeField] private UISprite leftTouchBtnImg;
    TweenScale leftTouchTweenScale;

    [SerializeField] private UISprite brakeTouchBtnImg;
    [SerializeField] private UISprite brakeTouchBtnImg2;

    [SerializeField] private TutorialMgrPlay tutorialMgrPlay;
    [SerializeField] private GameObject nextTutotialElement;
    [SerializeField] private GameObject ps4UIObject;
    [SerializeField] private GameObject mobileUIObject;

    bool end = false;

    private PlayerUI playScene;

    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        if (playScene == null)
        {
            return;
        }


        PlayUIManager.Instance.GamePause(true);

        mrLeeImg.spriteName = tutorialMgrPlay.GetMrLeeImgPath();
        mrLeeImg.MakePixelPerfect();

        TextData data = TableManager.GetInstance().GetTextData(drLeeSpeedTextIdx);
        if (data == null)
        {
            // With no text entry, Start returns before any tween, sound or coroutine setup, after
            // GamePause(true) has already been called.
            return;
        }
        mrLeeSpeech.text = data.strEnText;


        // Both button sprites must carry a TweenScale component, because the enabled assignments
        // below dereference these results.
        rightTouchTweenScale = rightTouchBtnImg.GetComponent<TweenScale>();
        leftTouchTweenScale = leftTouchBtnImg.GetComponent<TweenScale>();

        rightTouchTweenScale.enabled = true;
        leftTouchTweenScale.enabled = false;

        brakeTouchBtnImg2.gameObject.SetActive(false);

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
        if (end == true)
        {
            this.gameObject.SetActive(false);
        }
    }

    IEnumerator DrLeeSpeech()
    {
        
        // timer is scaled by 1e-05, so a timer of 50000 waits half a second of real time,
        // unaffected by Time.timeScale.
        yield return new WaitForSecondsRealtime(timer * 1e-05f);

        end = true;

        this.gameObject.SetActive(false);
        PlayUIManager.Instance.GamePause(false);
        nextTutotialElement.SetActive(true);
    }

    IEnumerator InpuyScale()
    {
        // Waits half the speech delay in scaled time, so a timer of 100000 gives 0.5 s. It then
        // resets the left button's scale and swaps the first brake image for the second.
        yield return new WaitForSeconds((timer / 2) * 1e-05f);
        rightTouchTweenScale.enabled = true;
        leftTouchTweenScale.enabled = false;

        leftTouchBtnImg.gameObject.transform.localScale = Vector3.one;

        brakeTouchBtnImg.gameObject.SetActive(false);
        brakeTouchBtnImg2.gameObject.SetActive(true);
    }

}
