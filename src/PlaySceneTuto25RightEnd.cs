/*
 * Ends the held right turn: it snaps player one's rider to a fixed position and rotation, then
 * releases the right button.
 */
using UnityEngine;
using Mathematics;

public class PlaySceneTuto25RightEnd : MonoBehaviour
{
    PlayerUI playScene;

    // Use this for initialization
    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        RiderControll l_rider = DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider;
        l_rider.transform.localPosition = new Vector3( -285.6f, 414.6f, 358.1f );
        l_rider.transform.localRotation = new Quaternion( 0, 0, -0.1f, 1 );
        playScene.RightBtnRelease();
    }
}
