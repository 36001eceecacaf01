/*
 * Runs the skill practice step. On start it puts player one's rider and camera base at fixed
 * poses, clears the rider's skill parameters and sets which buttons respond. Update latches
 * success once the rider reports a successful skill. PlaySceneTutoTriggerSkill reads that flag
 * through Check_SkillSucess and calls Refresh_Rider for each retry.
 */
using UnityEngine;
using Mathematics;

public class PlaySceneTuto21Booster : MonoBehaviour
{
    PlayerUI playScene;
    CamBasePos camBasePos;

    public bool success = false;

    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        Refresh_Rider();
        Init_Input();
    }

    void Update()
    {
        // success is never cleared here, so one successful check keeps the flag true for the rest
        // of the step.
        if ( playScene.Get_Rider().Check_SkillSuccess() )
        {
            success = true;
        }

        if ( success )
        {
            return;
        }
    }

    public bool Check_SkillSucess()
    {
        return success;
    }

    public void Refresh_Rider()
    {
        playScene.Get_Rider().transform.position = new Vector3( -265.563f, 434.49f, 177.42f );
        playScene.Get_Rider().transform.eulerAngles = Vector3.zero;
        playScene.Get_Rider().Init_SkillParameter();
        camBasePos = CameraMgr.Instance.GetCamBasePos(PlayerNum.Player_Num1);
        camBasePos.transform.position = new Vector3( -265.5785f, 435.7f, 177.4361f );
        camBasePos.transform.eulerAngles = new Vector3( 7.253135f, 0.246211f,0 );
    }

    public void Init_Input()
    {
        // Only the booster stays locked; jump, left, right and brake respond.
        playScene.Set_BoosterButtonAble( false );
        playScene.Set_JumpButtonAble( true );
        playScene.Set_LeftButtonAble( true );
        playScene.Set_RightButtonAble( true );
        playScene.Set_BrakeButtonAbel( true );

    }

    void Progress_OldBoosterInput()
    {
        RiderControll l_rider = DownHillRider.Instance.GetPlayerData( PlayerNum.Player_Num1 ).GetRider;
        l_rider.transform.localPosition = new Vector3( -264.2f, 413.2f, 295.3f );
        l_rider.transform.localRotation = new Quaternion( 0, 0, 0, 1 );

        playScene.BoostBtnPress();
        this.gameObject.SetActive( false );
    }
}
