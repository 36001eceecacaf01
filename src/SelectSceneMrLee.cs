/*
 * Introduces the select scene. It shows a white backdrop for 2 s, then the speech image, bubble
 * and backdrop with strDrLeeSpeech plus a skip hint. After timer more seconds it hands over to
 * nextTutorialElement. Any key or mouse press at any point marks the tutorial finished and
 * deactivates the object. That also stops TutorialWait, so the next element is not shown.
 */
using UnityEngine;
using System.Collections;

public class SelectSceneMrLee : MonoBehaviour
{
    public float timer = 0.0f;
    [SerializeField]
    UISprite mrLeeImg = null;
    [SerializeField]
    UISprite mrLeeSpeech = null;
    [SerializeField]
    UITexture tutorialBack = null;
    [SerializeField]
    UITexture tutorialBackWhite = null;
    [SerializeField]
    UILabel mrSpeedLabel = null;
    TweenAlpha mrSpeechLableTwAlpha = null;
    [SerializeField]
    string strDrLeeSpeech = null;
    [SerializeField]
    GameObject nextTutorialElement = null;

    void Start()
    {
        // The fade tween is held off here and enabled only after the text is set.
        mrSpeechLableTwAlpha = mrSpeedLabel.GetComponent<TweenAlpha>();
        mrSpeechLableTwAlpha.enabled = false;

        mrLeeImg.gameObject.SetActive(false);
        mrLeeSpeech.gameObject.SetActive(false);
        tutorialBack.gameObject.SetActive(false);

        tutorialBackWhite.gameObject.SetActive(true);

        GameObject soundObj = GameObject.Find("SoundMgr");
        SoundMgr sound = null;
        if (soundObj != null)
        {
            sound = soundObj.GetComponent<SoundMgr>();
            if (sound != null)
            {
                SoundMgr.Instance.PlayOneShot(sound.popupSound);
            }
        }

        StartCoroutine(TutorialWait());
    }

    private void Update()
    {
        if (Input.anyKeyDown)
        {
            SkipTutorial();
        }
    }

    IEnumerator TutorialWait()
    {
        yield return new WaitForSeconds(2.0f);
        mrLeeImg.gameObject.SetActive(true);
        mrLeeSpeech.gameObject.SetActive(true);
        tutorialBack.gameObject.SetActive(true);
        tutorialBackWhite.gameObject.SetActive(false);
        mrLeeImg.MakePixelPerfect();
        mrSpeedLabel.text = strDrLeeSpeech;
        mrSpeedLabel.text += "\n\nTouch to screen : SKIP";
        // The fade begins half a second before the handoff: a timer of 3 gives a delay of 2.5 s,
        // and a timer of 0.5 gives no delay.
        mrSpeechLableTwAlpha.delay = this.timer - 0.5f;
        mrSpeechLableTwAlpha.enabled = true;
        yield return new WaitForSeconds(timer);
        this.gameObject.SetActive( false );
        nextTutorialElement.SetActive( true );
    }

    public void SkipTutorial()
    {
        ItemDB.Set_FinishedTutorial();
        this.gameObject.SetActive(false);
    }
}
