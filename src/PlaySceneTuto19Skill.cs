/*
 * Plays a scripted skill input for player one. It starts the character's skill manager and taps
 * left at once, then SkillInput02 taps left again 0.05 s later. After another 0.05 s it fires the
 * rider animator's SteveSkill02Trigger and deactivates itself. SkillInput03 takes the same path
 * with an added right tap before the trigger.
 */
using UnityEngine;
using System.Collections;
using Mathematics;

public class PlaySceneTuto19Skill : MonoBehaviour
{
    PlayerUI playScene;

    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI( 0 );

        ItemDB.Get_CharacterDB().skillManager.SkillStart(0.2f);
        playScene.LeftBtnPress();
        // Press and release in the same call make a single tap, with no frame held between them.
        playScene.LeftBtnRelease();
        StartCoroutine( SkillInput02() );
    }

    IEnumerator SkillInput03()
    {
        yield return new WaitForSeconds(0.05f);
        playScene.LeftBtnPress();
        playScene.LeftBtnRelease();
        yield return new WaitForSeconds( 0.05f );
        playScene.RightBtnPress();
        playScene.RightBtnRelease();
        yield return new WaitForSeconds( 0.05f );
        DownHillRider.Instance.GetPlayerData( PlayerNum.Player_Num1 ).GetRider.Get_Animator.SetTrigger("SteveSkill02Trigger");
        this.gameObject.SetActive( false );
    }

    IEnumerator SkillInput02()
    {
        yield return new WaitForSeconds( 0.05f );
        playScene.LeftBtnPress();
        playScene.LeftBtnRelease();
        yield return new WaitForSeconds( 0.05f );
        DownHillRider.Instance.GetPlayerData( PlayerNum.Player_Num1 ).GetRider.Get_Animator.SetTrigger( "SteveSkill02Trigger" );
        this.gameObject.SetActive( false );
    }
}
