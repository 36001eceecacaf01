/*
 * Pauses the game behind a prompt whose speech label and skill command label are filled from text
 * keys. It unlocks its button collider and skip object after 0.8 s of real time. On the button it
 * resumes play and activates nextTutotialElement.
 */
using UnityEngine;
using System.Collections;
using Mathematics;
using System.Collections.Generic;

public class PlaySceneTuto18 : MonoBehaviour
{
    [SerializeField]
    UILabel mrLeeSpeech;

    [SerializeField]
    GameObject nextTutotialElement;

    PlayerUI playScene;

    [SerializeField]
    BoxCollider buttonCollider = null;

    [SerializeField]
    GameObject skipObj = null;

    [SerializeField, Header( "스킬 커맨드" )]
    UILabel skillCommand = null;

    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        PlayUIManager.Instance.GamePause(true);
        this.mrLeeSpeech.TextKey = 60002351;
        skillCommand.Set_TextFormat( "{0} :", 60002309, new List<object>() );
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.popupSound);
        // Input stays blocked until Progress_SkipActive runs, so the prompt cannot be dismissed on
        // the frame it appears.
        buttonCollider.enabled = false;
        skipObj.SetActive( false );
        StartCoroutine( Progress_SkipActive() );
    }
    IEnumerator Progress_SkipActive()
    {
        yield return new WaitForSecondsRealtime( 0.8f );
        buttonCollider.enabled = true;
        skipObj.SetActive( true );
    }

    public void Button_NextTutorial()
    {
        this.gameObject.SetActive(false);
        PlayUIManager.Instance.GamePause(false);
        nextTutotialElement.SetActive( true );
    }
}
