/*
 * Home-screen tutorial popup tied to the world-boss UI. Start clears firstWorldGrandPrix, plays
 * the popup sound, and hides both the world-boss UI and the skip control; a coroutine reveals skip
 * after 0.8 s of real time. Dismissing the popup hides it and shows the world-boss UI again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomeSceneStreet14 : MonoBehaviour
{
    [SerializeField] private UILabel mrLeeSpeech;
    [Header("튜토리얼 스킵 부분")]
    [SerializeField] private BoxCollider buttonCollider;    [SerializeField] private GameObject skipObj;

    [SerializeField] private GameObject worldBossUI;

    private void Start()
    {
        mrLeeSpeech.TextKey = 60002363;

        ItemDB.Get_UserData().firstWorldGrandPrix = false;

        SoundMgr.Instance.myAudio.PlayOneShot(SoundMgr.Instance.popupSound);

        worldBossUI.SetActive(false);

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
        worldBossUI.SetActive(true);
    }
}
