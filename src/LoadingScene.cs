/*
 * Picks the solo or ghost play scene from TableManager's play mode and loads it additively in the
 * background. When loading finishes, it schedules a fade-out whose end calls a method looked up by
 * name through KeyEnum.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Downhill;

public class LoadingScene : BaseScene
{
	private string s_NextSceneName;

    void Awake()
    {
        if (TableManager.GetInstance().Get_PlayMode() == PLAY_MODE.PLAY_SOLO_MODE) { s_NextSceneName = Downhill.KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_SOLO_PLAY_SCENE); }
        else { s_NextSceneName = Downhill.KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_GHOST_PLAY_SCENE); }

        StartCoroutine(AsyncNextScene());
    }

	public override void ChangeScene()
    {
        // The method name comes from KeyEnum, so that entry must match a parameterless method on
        // this component.
        Invoke(Downhill.KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_FADE_OUT), fadeInDuration + showDuration);
    }

	void Update()
    {
	}

    public void FadeOut()
    {
        FadeOut(fadeOutDuration, Downhill.KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_LOAD_NEXT_SCENE));
    }

    public void LoadNextScene()
    {
        Scene nextScene = SceneManager.GetSceneByName(s_NextSceneName);

        if (nextScene.IsValid())
        {
            SceneManager.SetActiveScene(nextScene);
            // Clearing the name means a second call finds no scene and does nothing.
            s_NextSceneName = null;
        }
    }

	IEnumerator AsyncNextScene()    {
        AsyncOperation _async;
        // Must run after s_NextSceneName is set in Awake, since the coroutine starts there.
        _async = SceneManager.LoadSceneAsync(s_NextSceneName, LoadSceneMode.Additive);
        _async.allowSceneActivation = true;

        while (_async.isDone == false) {
            yield return null;
        }    
        ChangeScene();     
	}	
}
