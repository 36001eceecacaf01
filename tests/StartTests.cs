using My.ValueConst;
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

    [Fact]
    public void KeyEnumReadsAMembersText()
    {
        Assert.Equal("TitleScene", Downhill.KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_TITLE_SCENE));
        Assert.Equal("Steve", Downhill.KeyEnum.GetKeyValue(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE));
        Assert.Null(Downhill.KeyEnum.GetKeyValue(KEY_SCENE_LIST.KEY_JUST_ALLRACE_SCENE));
    }
}
