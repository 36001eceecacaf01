/*
 * Ends the left-turn demonstration. Start releases the left button held since PlaySceneTuto04Left,
 * deactivates itself and sets the Player_Num1 rider to a fixed local position and rotation. If
 * player 0's UI is missing, it returns first and changes nothing.
 */
using UnityEngine;

public class PlaySceneTuto05LeftEnd : MonoBehaviour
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
        playScene.LeftBtnRelease();
        this.gameObject.SetActive(false);
        DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider.transform.localPosition = new Vector3(-224.6f, 439.2f, 120f);
        DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider.transform.localRotation = new Quaternion(0f, 0.6f, 0f, -0.8f);
    }
}
