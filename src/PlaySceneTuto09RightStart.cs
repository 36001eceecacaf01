/*
 * On Start, presses the right button on player 0's UI and leaves it held; this object stays
 * active.
 */
using UnityEngine;

public class PlaySceneTuto09RightStart : MonoBehaviour
{
    [SerializeField] private TutorialMgrPlay tutorialMgrPlay;
    private PlayerUI playScene;

    // Use this for initialization
    void Start ()
    { 
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        playScene.RightBtnPress();
    }
	
}
