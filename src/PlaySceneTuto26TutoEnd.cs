/*
 * Closes the play tutorial. After 5 s of scaled time it hides the result panel and shows the
 * speech image, bar and backdrop with the closing text. It unlocks the button 0.8 s of real time
 * later. Button_NextTutorial clears DownHillRider's objects, loads the select scene and sets the
 * tutorial version to 1.
 */
using UnityEngine;
using System.Collections;
using Mathematics;

public class PlaySceneTuto26TutoEnd : MonoBehaviour
{
    [SerializeField]
    UISprite mrLeeImg;
    [SerializeField]
    UISprite mrLeeSpeechBar;
    [SerializeField]
    UILabel mrLeeSpeech;
    [SerializeField]
    UISprite tutoBackImg;

    PlayerUI playScene;

    [SerializeField]
    BoxCollider buttonCollider = null;

    [SerializeField]
    GameObject skipObj = null;

    void Start()
    {
        // The speech visuals start hidden so that only the result panel shows during the 5 s wait.
        mrLeeImg.gameObject.SetActive(false);
        mrLeeSpeechBar.gameObject.SetActive(false);
        tutoBackImg.gameObject.SetActive(false);
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        buttonCollider.enabled = false;
        skipObj.SetActive( false );
        StartCoroutine(DrLeeSpeech());
    }

    IEnumerator Progress_SkipActive()
    {
        yield return new WaitForSecondsRealtime( 0.8f );
        buttonCollider.enabled = true;
        skipObj.SetActive( true );
    }

    IEnumerator DrLeeSpeech()
    {
        yield return new WaitForSeconds(5.0f);
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.popupSound);
        playScene.SetResultPanel(false);
        mrLeeImg.gameObject.SetActive(true);
        mrLeeSpeechBar.gameObject.SetActive(true);
        tutoBackImg.gameObject.SetActive(true);
        this.mrLeeSpeech.TextKey = 60002353;
        StartCoroutine( Progress_SkipActive() );
    }

    public void Button_NextTutorial()
    {
        DownHillRider.Instance.CallDestroyGamdObj();
        // LoadScene completes on a later frame, so the version update on the next line still runs.
        UnityEngine.SceneManagement.SceneManager.LoadScene(KeyEnum.GetKeyValue(KEY_SCENE_LIST.KEY_SELECT_SCENE));
        ItemDB.Set_TutorialVersion( 1 );
    }
}
