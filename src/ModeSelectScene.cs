/*
 * Lets the player choose single or multi play with two highlighted sprites. The stick and O-button
 * handlers move the selection and start a fade that ends in LoadNextScene. Multi play goes to the
 * multiplayer character setup. Single play goes to the selection scene, or to the loading scene
 * with a tutorial marker while tutorials are unfinished. A separate path fades back to the title
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Downhill;

//1인 싱글, 2인 멀티 선택 씬
public class ModeSelectScene : BaseScene
{
    [SerializeField] private UILabel ps4CursorLabel;
    [SerializeField] private UILabel ps4OBtnLabel;

    private void Awake()
    {
        ItemDB.Get_Instance();
        // Loads item data before Start. LoadNextScene reads the tutorial state through ItemDB when
        // single play is chosen.
        ItemDB.Set_Load();
    }

    void Start()
    {
        // Single play is the default highlight when the scene opens.
        curSelectBtn = singleBtn;
        UpdateUIButtons();

        ps4CursorLabel.gameObject.SetActive(false);
        ps4OBtnLabel.gameObject.SetActive(false);
    }

	[SerializeField]
	private UISprite multyBtn;

	[SerializeField]
	private UISprite singleBtn;

    public UISprite curSelectBtn;

    public override void ChangeScene()
    {
		Invoke(Downhill.KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_FADE_OUT), fadeInDuration + showDuration);
    }

    public void FadeOut()
    {
		FadeOut(fadeOutDuration, Downhill.KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_LOAD_NEXT_SCENE));
    }

    public void ChangePreviousScene()
    {
        Invoke("FadeOutPreviousScene", fadeInDuration + showDuration);
    }

    public void FadeOutPreviousScene()
    {
        // The fade length here is fadeInDuration, and the load happens by name once it ends.
        FadeOut(fadeInDuration, "LoadPreviousScene");
    }

    void LoadPreviousScene()
    {
        SceneManager.LoadScene(Downhill.KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_TITLE_SCENE));
    }

    public void LoadNextScene()
    {
        if (curSelectBtn == multyBtn)
        {
            SceneManager.LoadScene(Downhill.KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_MULTY_PLAYER_CHAR_SETTING_SCENE));
        }
        else if (curSelectBtn == singleBtn)
        {        
            //튜토리얼을 모두 마치지 않았으면 다음 씬을 튜토리얼로 하여 로딩씬을 호출한다
            if (ItemDB.Check_TutorialFinished_All() == false)
            {
                // The marker object carries the tutorial choice into the loading scene. It is
                // named and kept across scene loads so that later scenes can find it.
                GameObject loader = Resources.Load("Prefabs/NextSceneInfo") as GameObject;
                GameObject go = Instantiate(loader);
                NextSceneInfo nextSceneInfo = go.GetComponent<NextSceneInfo>();
                nextSceneInfo.name = "NextSceneInfo";
                nextSceneInfo.SetNextScene(NextSceneInfo.NextScene.NextScene_Tutorial);
                // Passing the component keeps its whole GameObject alive across the LoadScene call
                // below.
                DontDestroyOnLoad(nextSceneInfo);

                SceneManager.LoadScene(Downhill.KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_LOADING_SCENE));
            }
            else
            {
                SceneManager.LoadScene(Downhill.KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_SELECT_SCENE));
            }
        }
    }

    /// <summary>
    /// With only two options, left and right both just swap the selection.
    /// </summary>
    public void StickLeftEvent()
    {
        if (curSelectBtn == multyBtn)
        {
            curSelectBtn = singleBtn;
        }
        else if (curSelectBtn == singleBtn)
        {
            curSelectBtn = multyBtn;
        }
        UpdateUIButtons();
    }

    public void StickRightEvent()
    {
        if (curSelectBtn == multyBtn)
        {
            curSelectBtn = singleBtn;
        }
        else if (curSelectBtn == singleBtn)
        {
            curSelectBtn = multyBtn;
        }
        UpdateUIButtons();
    }

    /// <summary>
    /// Both branches are empty, so the choice is only acted on later, in LoadNextScene.
    /// </summary>
    public void PressOButtonEvent()
    {
        if (curSelectBtn == multyBtn)
        {
        }
        else if (curSelectBtn == singleBtn)
        {
        }
        ChangeScene();
    }

    void UpdateUIButtons()
    {
        // Both sprites are reset to off first; if curSelectBtn is neither button, both stay off.
        multyBtn.spriteName = "MS select_multi off";
        singleBtn.spriteName = "MS select_single off";
        if (curSelectBtn == multyBtn)
        {
            multyBtn.spriteName = "MS select_multi on";
        }
        else if (curSelectBtn == singleBtn)
        {
            singleBtn.spriteName = "MS select_single on";
        }
    }

    /// <summary>
    /// Loads the selection scene straight away, skipping the fade and the tutorial check.
    /// </summary>
    public void BigTouchBtn()
    {
        SceneManager.LoadScene(Downhill.KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_SELECT_SCENE));
    }
}
