/*
 * Starts a simulated jump press on player one's UI as soon as this object becomes active.
 */
using UnityEngine;
using Mathematics;

public class PlaySceneTuto16JumpPress : MonoBehaviour
{
    [SerializeField]
    UISprite fingerImg = null;

    PlayerUI playScene;

    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        playScene.JumpBtnPress();
    }
}
