/*
 * Scripted left-turn demonstration. Start presses the left button on player 0's UI, shows the
 * mobile prompt object and hides the PS4 one, then deactivates itself after timer seconds of game
 * time. The button is not released here; PlaySceneTuto05LeftEnd releases it in its Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaySceneTuto04Left : MonoBehaviour
{
    public float timer;

    [SerializeField] private UISprite leftDirectionImg;
    [SerializeField] private UISprite rightDirectionImg;

    [SerializeField] private UISprite fingerImg;
    [SerializeField] private UISprite fingerEffImg;

    [SerializeField] private TutorialMgrPlay tutorialMgrPlay;

    [SerializeField] private GameObject ps4UIObject;
    [SerializeField] private GameObject mobileUIObject;

    private PlayerUI playScene;

    void Start ()
    { 
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        // Without player 0's UI nothing is pressed and this object stays active.
        if (playScene == null)
        {
            return;
        }
        playScene.LeftBtnPress();

        ps4UIObject.SetActive(false);
        mobileUIObject.SetActive(true);

        Init_PlatformSetting();
        StartCoroutine(UseLeftDirection());
    }

    void Init_PlatformSetting()
    {
        mobileUIObject.SetActive(true);
        ps4UIObject.SetActive(false);


        mobileUIObject.SetActive(true);
        ps4UIObject.SetActive(false);
    }

    IEnumerator UseLeftDirection()
    {
        yield return new WaitForSeconds(timer);
        this.gameObject.SetActive(false);
    }
}
