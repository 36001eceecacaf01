/*
 * Checks the race map select from the home scene through to the race scene, for a player who
 * placed 2nd on chapter 1 stage 1. The sceneLoaded handler records each scene load in order, so
 * the test can prove that the start went through NowLoadingScene. The finally block unhooks the
 * handler so that later tests never see it. Along the way the test checks the preselected stage
 * and the star sprites, and checks that locked stages and chapters can't be chosen. It also checks
 * the mode, stage level and course that GameStruct and the next-scene info carry into the race.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RaceModeTests : GameTest
{
    [Fact]
    public void TheMapSelectStartsTheChosenStageThroughTheLoadingSceneAndNotALockedOne()
    {
        NewPlayer();
        ItemDB.Set_FinishedTutorial();
        // Chapter 1 stage 1 raced before and placed 2nd: two stars, and stage 2 is open.
        ItemDB.Get_CharacterDB().Progress_StageClear(0, 0, ResultRank.Rank_2ST, 83450);

        var loaded = new List<string>();
        UnityEngine.Events.UnityAction<Scene, LoadSceneMode> onLoaded = (scene, mode) => loaded.Add(scene.name);
        SceneManager.sceneLoaded += onLoaded;
        try
        {
            HomeScene home = Open<HomeScene>("HomeScene");
            home.Progress_ShowRaceMapSelectPopup(null);
            RaceReadyPopup popup = Field<RaceReadyPopup>(home, "raceReadyPopup");
            MapSelectPopup map = Field<MapSelectPopup>(popup, "mapSelectPopup");
            MapSelectButton[] stages = Field<MapSelectButton[]>(map, "stageSelectButton");

            // The map opens on chapter 1's first stage not cleared, stage 2; stage 1 shows its two stars.
            Assert.Equal(0, GameStruct.Instance.chapterIndex);
            // Indexes are zero-based: stage index 1 is stage 2, the first stage not yet cleared.
            Assert.Equal(1, GameStruct.Instance.stageIndex);
            // A 2nd place shows as two stars with the Icon_Racing_Star_1 sprite and one with
            // Icon_Racing_Star_2.
            Assert.Equal(new[] { "Icon_Racing_Star_1", "Icon_Racing_Star_1", "Icon_Racing_Star_2" },
                System.Array.ConvertAll(Field<UISprite[]>(stages[0], "stars"), star => star.spriteName));

            // Stage 3 is locked: tapping it chooses nothing. Chapter 2 is locked: Go is off there.
            stages[2].CallClick();
            Assert.Equal(1, GameStruct.Instance.stageIndex);
            map.Button_NextChapter();
            Assert.False(Field<UIButton>(map, "goButton").isEnabled);
            // After going back to chapter 1, clicking stage 1 and then stage 2 leaves stage 2
            // chosen with Go enabled, ready for the start.
            map.Button_PrevChapter();
            stages[0].CallClick();
            stages[1].CallClick();
            Assert.True(Field<UIButton>(map, "goButton").isEnabled);

            Field<UIButton>(popup, "startButton").CallClick();
            // The wait for the race scene is bounded at 5 seconds; all three scene loads must have
            // happened by then.
            Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "PlaySantoriniSolo", 5f));
            Assert.Equal(new[] { "HomeScene", "NowLoadingScene", "PlaySantoriniSolo" }, loaded.ToArray());
            Assert.Equal(RIDING_GAME_MODE.PVE_4PLAYER, GameStruct.Instance.mode);
            // Chapter index 0 with stage index 1 is expected as stage level 2, which fits level 50
            // for chapter index 9, stage index 4, in RaceTests.
            Assert.Equal(2, GameStruct.Instance.Get_StageLevel());
            // The scene that follows the loading scene and the minimap must both name the same
            // course.
            Assert.Equal("Course_0", GameObject.Find("NextSceneInfo").GetComponent<NextSceneInfo>().GetNextSceneName());
            Assert.Equal("Course_0", GlobalDataManager.GetInstance().miniMapName);
        }
        finally
        {
            SceneManager.sceneLoaded -= onLoaded;
        }
    }
}
