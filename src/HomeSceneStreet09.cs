/*
 * Runs a home-screen tutorial popup that also drives the random-box arrows and the scene's
 * event-system object. Start turns the event system off, sets the speech key, plays the sound and
 * hides the skip control. It then starts two coroutines: one reveals skip after 0.8 s of real
 * time, and the other switches every box arrow off one frame later. The button hides the popup,
 * turns every box arrow on and re-enables the event system.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomeSceneStreet09 : MonoBehaviour
{
    [SerializeField] private UILabel mrLeeSpeech;
    [Header("튜토리얼 스킵 부분")]
    [SerializeField] private BoxCollider buttonCollider;    [SerializeField] private GameObject skipObj;

    [Header("할당 되어야할 랜덤박스")]
    [SerializeField] private RandomBoxObj[] randomBoxes;

    [Header("유니티 이벤트 시스템 처리")]
    [SerializeField] private GameObject eventSystem;
    private void Start()
    {
        eventSystem.SetActive(false);
        mrLeeSpeech.TextKey = 60002373;

        SoundMgr.Instance.myAudio.PlayOneShot(SoundMgr.Instance.popupSound);

        buttonCollider.enabled = false;
        skipObj.SetActive(false);

        StartCoroutine(Progress_SkipActive());
        StartCoroutine(Progress_BoxArrow());
    }

    IEnumerator Progress_BoxArrow()
    {
        yield return null;

        for (int a = 0; a < randomBoxes.Length; a++)
        {
            randomBoxes[a].Progress_TutorialArrow(false);
        }
    }
    IEnumerator Progress_SkipActive()
    {
        yield return new WaitForSecondsRealtime(0.8f);

        buttonCollider.enabled = true;
        skipObj.SetActive(true);
    }

    public void Button_NextTutorial()
    {
        gameObject.SetActive(false);

        for(int a = 0; a < randomBoxes.Length; a++)
        {
            randomBoxes[a].Progress_TutorialArrow(true);
        }

        eventSystem.SetActive(true);
    }
}
