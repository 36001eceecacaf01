/*
 * Starts a held right turn on player 0's UI, snaps the Player_Num1 rider to a fixed local position
 * and rotation, then deactivates itself. It returns without changes if player 0's UI is missing.
 */
using UnityEngine;

public class PlaySceneTuto11Right : MonoBehaviour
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
        playScene.RightBtnPress();
        DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider.transform.localPosition = new Vector3(-265.2f, 434.6f, 165.9f);
        DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider.transform.localRotation = new Quaternion(0f, 0.2f, 0f, -1f);
        this.gameObject.SetActive(false);
    }

}
