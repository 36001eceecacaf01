/*
 * Moves player one's rider to a fixed pose and starts holding the left button;
 * PlaySceneTuto23LeftEnd later releases it.
 */
using UnityEngine;
using Mathematics;

public class PlaySceneTuto22Left : MonoBehaviour
{
    PlayerUI playScene;

    // Use this for initialization
    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI( 0 );
        RiderControll l_rider = DownHillRider.Instance.GetPlayerData( PlayerNum.Player_Num1 ).GetRider;
        l_rider.transform.localPosition = new Vector3( -264f, 413.2f, 301.4f );
        l_rider.transform.localRotation = new Quaternion( 0, 0, 0, 1 );
        playScene.LeftBtnPress();
    }
}
