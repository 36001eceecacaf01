/*
 * Home-screen tutorial popup that hands off to the inventory UI's item-wearing tutorial when it is
 * dismissed. Unlike the neighbouring steps, the popup sound plays from the coroutine one frame
 * after Start rather than in Start. The skip control then appears after a further 0.8 s of real
 * time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomeSceneStreet10 : MonoBehaviour
{
    [SerializeField] private UILabel mrLeeSpeech;
    [Header("튜토리얼 스킵 부분")]
    [SerializeField] private BoxCollider buttonCollider;    [SerializeField] private GameObject skipObj;

    [Header("할당 되어야할 랜덤박스")]
    [SerializeField] private InventoryUIManager inventoryUIManager;

    private void Start()
    {
        mrLeeSpeech.TextKey = 60002362;

        buttonCollider.enabled = false;
        skipObj.SetActive(false);

        StartCoroutine(Progress_SkipActive());
    }

    IEnumerator Progress_SkipActive()
    {
        yield return null;

        SoundMgr.Instance.myAudio.PlayOneShot(SoundMgr.Instance.popupSound);

        yield return new WaitForSecondsRealtime(0.8f);

        buttonCollider.enabled = true;
        skipObj.SetActive(true);
    }

    public void Button_NextTutorial()
    {
        gameObject.SetActive(false);
        inventoryUIManager.Progress_TutoWearItems();
    }
}
