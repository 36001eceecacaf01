/*
 * Starts holding the right button on player one's UI when activated; PlaySceneTuto25RightEnd
 * releases it.
 */
using UnityEngine;
using Mathematics;

public class PlaySceneTuto24Right : MonoBehaviour
{
    PlayerUI playScene;

    // Use this for initialization
    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        playScene.RightBtnPress();
    }
}
