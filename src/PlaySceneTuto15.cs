/*
 * Pauses play behind a prompt that introduces the jump button and moves player one's rider to a
 * fixed pose. After a short real-time delay it enables the button collider and skip object.
 * Button_NextTutorial then resumes play, locks every control button, hides three arrow hints and
 * activates nextTutotialElement.
 */
using UnityEngine;
using System.Collections;
using Mathematics;

public class PlaySceneTuto15 : MonoBehaviour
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
        this.mrLeeSpeech.TextKey = 60002350;
        playScene.Set_TutoJumpButtonActive();
        playScene.jumpTouchBtn.SetActive(true);
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.popupSound);

        DownHillRider.Instance.GetPlayerData( PlayerNum.Player_Num1 ).riderPlayer.transform.localPosition = new Vector3( -266.5f, 432.2f, 195.6f );
        DownHillRider.Instance.GetPlayerData( PlayerNum.Player_Num1 ).riderPlayer.transform.localRotation = new Quaternion(0,0,0,1);

        buttonCollider.enabled = false;
        skipObj.SetActive( false );
        // The collider and skip object stay disabled until Progress_SkipActive runs, so an early
        // tap cannot advance the prompt.
        StartCoroutine( Progress_SkipActive() );
    }

    IEnumerator Progress_SkipActive()
    {
        // Real time is used so the 0.8 s delay still passes if the pause stops scaled time.
        yield return new WaitForSecondsRealtime( 0.8f );
        buttonCollider.enabled = true;
        skipObj.SetActive( true );
    }

    public void Button_NextTutorial()
    {
        // Deactivating the object stops its coroutines, but the rest of this method still runs.
        this.gameObject.SetActive( false );
        PlayUIManager.Instance.GamePause( false );
        playScene.Set_BoosterButtonAble( false );
        playScene.Set_JumpButtonAble( false );
        playScene.Set_LeftButtonAble( false );
        playScene.Set_RightButtonAble( false );
        playScene.Set_BrakeButtonAbel( false );
        GameObject l_child;
        // Transform.Find returns null when no child is named Sprite_Arrow, and reading gameObject
        // from it then throws.
        l_child = playScene.brakeTouchBtn.transform.Find( "Sprite_Arrow" ).gameObject;
        l_child.SetActive( false );
        l_child = playScene.leftTouchBtn.transform.Find( "Sprite_Arrow" ).gameObject;
        l_child.SetActive( false );
        l_child = playScene.rightTouchBtn.transform.Find( "Sprite_Arrow" ).gameObject;
        l_child.SetActive( false );
        nextTutotialElement.SetActive( true );
    }

    /// <summary>
    /// Waits one frame, then hands off the same way as Button_NextTutorial without touching the
    /// buttons.
    /// </summary>
    IEnumerator DrLeeSpeech()
    {
        yield return null;
        this.gameObject.SetActive( false );
        PlayUIManager.Instance.GamePause( false );
        nextTutotialElement.SetActive( true );
    }
}
