/*
 * Home-screen tutorial popup that clears the user's firstFreeMode flag as soon as it starts. It
 * then sets the speech, plays the popup sound and reveals skip after 0.8 s of real time.
 * Dismissing it only hides the popup; no further element is activated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomeSceneStreet13 : MonoBehaviour
{
    [SerializeField] private UILabel mrLeeSpeech;
    [Header("튜토리얼 스킵 부분")]
    [SerializeField] private BoxCollider buttonCollider;    [SerializeField] private GameObject skipObj;


    private void Start()
    {
        mrLeeSpeech.TextKey = 60002364;

        ItemDB.Get_UserData().firstFreeMode = false;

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
    }
}
