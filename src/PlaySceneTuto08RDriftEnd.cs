/*
 * Ends the right drift started in PlaySceneTuto07RDrift by releasing brake and then right on
 * player 0's UI, then deactivates itself.
 */
using UnityEngine;

public class PlaySceneTuto08RDriftEnd : MonoBehaviour
{
    [SerializeField] private TutorialMgrPlay tutorialMgrPlay;
    private PlayerUI playScene;

	void Start ()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        if (playScene == null)
        {
            return;
        }
        playScene.BrakeBtnRelease();
        playScene.RightBtnRelease();
        this.gameObject.SetActive(false);
    }
}
