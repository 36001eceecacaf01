using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void IntroSceneFadesAndLoadsTheTitleScene()
    {
        SceneManager.LoadScene("IntroScene");
        EngineLoop.Step();
        Assert.Equal("IntroScene", SceneManager.GetActiveScene().name);
        IntroScene intro = Object.FindObjectOfType<IntroScene>();
        Assert.True(intro.fadeTex.gameObject.activeSelf);

        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "TitleScene", 2f));
        Assert.InRange(Time.time, 0.5f, 0.6f);
        Assert.True(intro == null);
    }
}
