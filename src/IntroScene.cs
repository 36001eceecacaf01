/*
 * Plays an intro movie, fades the screen in, then loads the title scene through two paths: the
 * fade chain and a 0.5-second coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Downhill;


public class IntroScene : BaseScene
{
	const string googleCI = "google_play_intro.mp4";

    void Awake()
    {
		Handheld.PlayFullScreenMovie(googleCI, Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.None);
    }

    void Start()
    {
		ChangeScene();

        // Keeps the device screen from dimming while the intro runs.
        UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;

        StartCoroutine(Progress_PlayLogo(googleCI));
    }

	IEnumerator Progress_PlayLogo(string url)    {
        // With default timings the fade chain also reaches the load at 0.2+0.1+0.2 = 0.5 s. This
        // coroutine still loads the title when fadeTex is unset and the chain stops in FadeOut.
        yield return new WaitForSeconds(0.5f);
        Progress_LoadNextScene();
	}	

    public override void ChangeScene()
    {
       	Debug.Log("씬 전환");
        FadeIn(fadeInDuration);
		Invoke("FadeOut", fadeInDuration + showDuration);
    }

    public void FadeOut()
    {
        Debug.Log("페이드 아웃");
		FadeOut(fadeOutDuration, "Progress_LoadNextScene");
	}
	
    public void Progress_LoadNextScene()
    {
        Debug.Log("씬로드 중");
        SceneManager.LoadScene(Downhill.KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_TITLE_SCENE));
    }
}
