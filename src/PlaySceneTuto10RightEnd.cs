/*
 * On Start, releases the right button on player 0's UI, returning early if that UI is missing; the
 * object stays active.
 */
using UnityEngine;

public class PlaySceneTuto10RightEnd : MonoBehaviour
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
    }

}
