/*
 * Shows one home-screen tutorial popup. Start sets the speech label's TextKey, plays the popup
 * sound and hides the skip control. A coroutine re-enables the skip control after 0.8 s of real
 * time. The button handler hides this popup and activates the configured next element.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomeSceneStreet08 : MonoBehaviour
{
    [SerializeField] private UILabel mrLeeSpeech;
    [Header("튜토리얼 스킵 부분")]
    [SerializeField] private BoxCollider buttonCollider;    [SerializeField] private GameObject skipObj;
    [SerializeField] private GameObject nextTutorialElement;

    private void Start()
    {
        mrLeeSpeech.TextKey = 60002377;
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
        nextTutorialElement.SetActive(true);
    }
}
