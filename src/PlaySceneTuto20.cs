/*
 * Pauses the game behind a prompt with a text-keyed label and hides the booster button. It unlocks
 * its button collider and skip object after 0.8 s of real time. On the button it resumes play and
 * activates nextTutotialElement.
 */
using UnityEngine;
using System.Collections;
using Mathematics;

public class PlaySceneTuto20 : MonoBehaviour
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

    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        PlayUIManager.Instance.GamePause(true);
        mrLeeSpeech.TextKey = 60002352;
        playScene.boosterTouchBtn.SetActive(false);
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.popupSound);

        // Input stays blocked until Progress_SkipActive enables it, so the prompt cannot be
        // dismissed at once.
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
