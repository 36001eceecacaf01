/*
 * Scripted right-drift demonstration. Start presses right and brake together on player 0's UI,
 * shows the mobile prompt object and hides the PS4 one. It places the Player_Num1 rider at a fixed
 * local position and rotation, then deactivates itself after timer seconds of game time. Both
 * buttons stay held until PlaySceneTuto08RDriftEnd releases them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaySceneTuto07RDrift : MonoBehaviour
{
    public float timer;

    [SerializeField] private UISprite leftDirectionImg;
    [SerializeField] private UISprite rightDirectionImg;

    [SerializeField] private UISprite fingerImgL;
    [SerializeField] private UISprite fingerEffImgL;

    [SerializeField] private UISprite fingerImgR;
    [SerializeField] private UISprite fingerEffImgR;

    [SerializeField] private UISprite brakeTouchImg;

    [SerializeField] private TutorialMgrPlay tutorialMgrPlay;

    [SerializeField] private GameObject ps4UIObject;
    [SerializeField] private GameObject mobileUIObject;

    private PlayerUI playScene;

    void Start ()
    { 
        playScene = PlayUIManager.Instance.Get_PlayerUI(0);
        if (playScene == null)
        {
            return;
        }

        playScene.RightBtnPress();
        playScene.BrakeBtnPress();

        Init_PlatformSetting();

        // The pose is written each time this step starts, after the buttons are pressed, so the
        // drift begins from the same spot wherever the rider was before.
        DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider.transform.localPosition = new Vector3(-239.6f, 438.7f, 124.4f);
        DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider.transform.localRotation = new Quaternion(0f, 0.6f, 0f, -0.8f);

        StartCoroutine(UseRightDrift());
    }

    void Init_PlatformSetting()
    {
        mobileUIObject.SetActive(true);
        ps4UIObject.SetActive(false);


        mobileUIObject.SetActive(true);
        ps4UIObject.SetActive(false);

    }

    IEnumerator UseRightDrift()
    {
        yield return new WaitForSeconds(timer);
        this.gameObject.SetActive(false);
    }
}
