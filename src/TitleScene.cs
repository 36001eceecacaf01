using UnityEngine;
using UnityEngine.SceneManagement;
using Downhill;

/// <summary>
/// The title: fades in, and on the player's touch fades out and loads the mode select.
/// </summary>
public class TitleScene : BaseScene
{
    void Start()
    {
        FadeIn(fadeInDuration);
    }

    void Update()
    {
        // 화면 터치 한 번에 한 번만 넘어간다
        if (Input.anyKeyDown && bScreenLock == false)
        {
            bScreenLock = true;
            FadeOut(fadeOutDuration, KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_LOAD_NEXT_SCENE));
        }
    }

    public void LoadNextScene()
    {
        SceneManager.LoadScene(KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_GHOST_MODE_SELECT_SCENE));
    }
}
