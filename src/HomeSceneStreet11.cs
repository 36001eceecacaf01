/*
 * Home-screen tutorial popup. Start sets the speech key, records tutorial version 11 through
 * ItemDB, plays the popup sound and hides skip until a 0.8 s real-time coroutine shows it.
 * Dismissing the popup hides it and calls the home tutorial manager's finish step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Tutorial;

public class HomeSceneStreet11 : MonoBehaviour
{
    [SerializeField] private UILabel mrLeeSpeech;
    [Header("튜토리얼 스킵 부분")]
    [SerializeField] private BoxCollider buttonCollider;    [SerializeField] private GameObject skipObj;

    [Header("홈화면 튜토리얼 매니저")]
    [SerializeField] private TutorialHomeManager tutorialHomeManager;

    private void Start()
    {
        mrLeeSpeech.TextKey = 60002360;
        // This is stored in Start, before any press, so the version is set even if the popup is
        // never dismissed.
        ItemDB.Set_TutorialVersion(11);

        SoundMgr.Instance.myAudio.PlayOneShot(SoundMgr.Instance.popupSound);

        buttonCollider.enabled = false;
        skipObj.SetActive(false);

        StartCoroutine(Progress_SkipActive());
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
        tutorialHomeManager.Progress_TutorialFinish();
    }
}
