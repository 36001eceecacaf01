/*
 * Follows the game's start: the intro scene shows its fade texture, then the title loads 0.5 to
 * 0.6 s into game time and the intro object is destroyed. The title must wait a full second
 * without input; a mouse press and release then loads the mode select within a second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void IntroSceneFadesToTheTitleWhoseTouchLoadsTheModeSelect()
    {
        SceneManager.LoadScene("IntroScene");
        EngineLoop.Step();
        Assert.Equal("IntroScene", SceneManager.GetActiveScene().name);
        IntroScene intro = Object.FindObjectOfType<IntroScene>();
        Assert.True(intro.fadeTex.gameObject.activeSelf);

        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "TitleScene", 2f));
        Assert.InRange(Time.time, 0.5f, 0.6f);
        // Unity's overloaded == reports a destroyed object as null, so this checks that the intro
        // went away with its scene.
        Assert.True(intro == null);

        // 타이틀은 터치를 기다렸다가 모드 선택으로
        EngineLoop.Run(1f);
        Assert.Equal("TitleScene", SceneManager.GetActiveScene().name);
        // The press is held for one frame and then released, as a single tap would be.
        Input.Press(KeyCode.Mouse0);
        EngineLoop.Step();
        Input.Release(KeyCode.Mouse0);
        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "ModeSelectScene", 1f));
    }
}
