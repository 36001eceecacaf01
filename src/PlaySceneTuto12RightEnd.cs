/*
 * Ends a right turn. Start releases the right button, then moves the Player_Num1 rider to a fixed
 * local position and copies onto it the local rotation of the scene object named
 * TutoTrigger14RotateInfo. If that object is not found, the release still happens but the rider is
 * untouched and this object stays active.
 */
using UnityEngine;

public class PlaySceneTuto12RightEnd : MonoBehaviour
{
    [SerializeField] private TutorialMgrPlay tutorialMgrPlay;
    private PlayerUI playScene;

    // Use this for initialization
    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        if (playScene == null)
        {
            return;
        }
        playScene.RightBtnRelease();

        GameObject tutoEndInfo = GameObject.Find("TutoTrigger14RotateInfo");
        if(tutoEndInfo == null)
        {
            return;
        }
        DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider.transform.localPosition = new Vector3(-267.4f, 433.7f, 177.4f);
        DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider.transform.localRotation = tutoEndInfo.transform.localRotation;
        this.gameObject.SetActive(false);
    }
}
