/*
 * Ends the simulated jump: it hides the previous tutorial element, releases the jump button on
 * player one's UI and deactivates itself.
 */
using UnityEngine;
using Mathematics;

public class PlaySceneTuto17JumpRelease : MonoBehaviour
{
    [SerializeField]
    GameObject preTutorialElement;

    PlayerUI playScene;

    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        preTutorialElement.SetActive( false );
        playScene.JumpBtnRelease();
        this.gameObject.SetActive( false );
    }
}
