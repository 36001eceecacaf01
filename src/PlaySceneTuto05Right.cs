/*
 * Scripted right-turn demonstration. Start presses the right button on player 0's UI, and a
 * coroutine releases it after timer seconds of game time and then deactivates the object. Unlike
 * the left-turn step, the press and the release are both in this class.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaySceneTuto05Right : MonoBehaviour
{
    public float timer;

    [SerializeField] private UISprite leftDirectionImg;
    [SerializeField] private UISprite rightDirectionImg;

    [SerializeField] private UISprite fingerImg;
    [SerializeField] private UISprite fingerEffImg;

    [SerializeField] private TutorialMgrPlay tutorialMgrPlay;

    private PlayerUI playScene;

    void Start()
    {
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        if (playScene == null)
        {
            return;
        }
        playScene.RightBtnPress();

        StartCoroutine(UseRighttDirection());
    }

    IEnumerator UseRighttDirection()
    {
        yield return new WaitForSeconds(timer);
        playScene.RightBtnRelease();
        this.gameObject.SetActive(false);
    }
}
