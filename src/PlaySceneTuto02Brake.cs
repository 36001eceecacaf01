/*
 * Scripted brake demonstration. Start presses the brake on player 0's UI, shows the mobile prompt
 * object and hides the PS4 one. After timer seconds of game time the brake is released, and one
 * second later the object deactivates itself. If player 0's UI is missing, Start returns and
 * nothing is pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaySceneTuto02Brake : MonoBehaviour
{
    public float timer;

    [SerializeField] private UISprite brakeImg;

    [SerializeField] private UISprite fingerImg;
    [SerializeField] private UISprite fingerEffImg;

    [SerializeField] private GameObject ps4UIObject;
    [SerializeField] private GameObject mobileUIObject;

    [SerializeField] private TutorialMgrPlay tutorialMgrPlay;

    private PlayerUI playScene;

    void Start ()
    {        
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);

        if (playScene == null)
        {
            return;
        }
        playScene.BrakeBtnPress();        

        Init_PlatformSetting();
        StartCoroutine(UseBrake());
    }

    void Init_PlatformSetting()
    {
        mobileUIObject.SetActive(true);
        ps4UIObject.SetActive(false);


        mobileUIObject.SetActive(true);
        ps4UIObject.SetActive(false);

    }

    IEnumerator UseBrake()
    {
        yield return new WaitForSeconds(timer);

        playScene.BrakeBtnRelease();

        yield return new WaitForSeconds(1f);
        this.gameObject.SetActive(false);
    }
}
