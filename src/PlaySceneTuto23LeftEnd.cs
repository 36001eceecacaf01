/*
 * Ends the held left turn begun in PlaySceneTuto22Left: it snaps player one's rider to a set
 * position and rotation, then releases left.
 */
using UnityEngine;
using Mathematics;

public class PlaySceneTuto23LeftEnd : MonoBehaviour
{
    PlayerUI playScene;

    // Use this for initialization
    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        RiderControll l_rider = DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider;
        l_rider.transform.localPosition = new Vector3( -268.2f, 413.7f, 317.1f );
        l_rider.transform.localRotation = new Quaternion( -0.1f, -0.3f, 0.1f, 1 );
        playScene.LeftBtnRelease();
    }
}
