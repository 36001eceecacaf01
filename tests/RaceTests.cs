/*
 * Each test makes a new player, fills GameStruct with a race, and loads the race scene. It then
 * drives the race in three ways: through the HUD's buttons, through SendMessage with colliders
 * built by CourseCollider, and through Enter and Update, which call animator state scripts
 * directly with layer 0's current state info. StartRace waits up to five seconds for the riding
 * state, so its callers start after GO!. Rewards and records are checked a second time after
 * Restart, against the character read back from the save.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The race scene as a new player meets it after the race tutorial: the countdown and the start, the
/// boost gauge, a trick on a jump and a crash, a finish whose rank pays its rewards into the save,
/// and a free race's best time. The course's colliders (ground, finish line, rank markers, save
/// points) are sent as the trigger messages physics would send, and the animator's state scripts
/// are entered as its controller would.
/// </summary>
public class RaceTests : GameTest
{
    /// <summary>
    /// Builds a bare trigger box whose name and tag are both the given tag. It sits at the origin
    /// and is not destroyed here, so only its tag and trigger flag tell course parts apart.
    /// </summary>
    static Collider CourseCollider(string tag)
    {
        var go = new GameObject(tag);
        go.tag = tag;
        var collider = go.AddComponent<BoxCollider>();
        collider.isTrigger = true;
        return collider;
    }

    /// <summary>
    /// Both helpers pass layer index 0 and that layer's current state info, so the state script
    /// runs against whatever the animator is in at that moment.
    /// </summary>
    static void Enter(StateMachineBehaviour state, Animator animator) { state.OnStateEnter(animator, animator.GetCurrentAnimatorStateInfo(0), 0); }
    static void Update(StateMachineBehaviour state, Animator animator) { state.OnStateUpdate(animator, animator.GetCurrentAnimatorStateInfo(0), 0); }

    /// <summary>A 4-player race (or another mode's) of chapter 1 stage 1, loaded and counted down to GO!.</summary>
    static DownHillRider StartRace(RIDING_GAME_MODE mode = RIDING_GAME_MODE.PVE_4PLAYER)
    {
        // The race is described only through the shared GameStruct's fields, so they must be set
        // before the scene loads; chapter index 0 and stage index 0 give chapter 1 stage 1.
        GameStruct race = GameStruct.Instance;
        race.mode = mode;
        race.chapterIndex = 0;
        race.stageIndex = 0;
        race.wantedPlayerCount = 1;
        race.startPlayerInfo.Add(PlayerNum.Player_Num1, 0);

        SceneManager.LoadScene("PlaySantorini");
        // RunUntil's result is not checked here; the callers' own assertions show whether the race
        // reached riding.
        EngineLoop.RunUntil(() => DownHillRider.Instance != null && DownHillRider.Instance.Check_RacingState(RacingState.Raicng_Riding), 5f);
        return DownHillRider.Instance;
    }

    // 마지막 챕터의 마지막 스테이지 (10-5, 스테이지 레벨 50)
    [Fact]
    public void Countdown_StartsTheRaceWithThePlayerAndTheAIRidersOfTheStage()
    {
        const int chapter = 9, stage = 4, level = 50;
        NewPlayer();
        ItemDB.Set_TutorialVersion(1);

        GameStruct race = GameStruct.Instance;
        race.mode = RIDING_GAME_MODE.PVE_4PLAYER;
        race.chapterIndex = chapter;
        race.stageIndex = stage;
        race.startPlayerInfo.Add(PlayerNum.Player_Num1, 0);
        // 레벨에 AI 가 셋 없으면 코스 짜기가 끝나지 않음
        Assert.True(TableManager.GetInstance().dicPveAiPerLvData[level].Count >= 3);
        DownHillRider hub = Open<DownHillRider>("PlaySantorini");
        // Open returns while the countdown is still running, so the race is not yet in the riding
        // state.
        Assert.False(hub.Check_RacingState(RacingState.Raicng_Riding));
        Assert.Equal(21010001, hub.GetPlayerData(PlayerNum.Player_Num1).characterID);
        Assert.Equal(3, hub.dicOpponetControl.Count);
        foreach (RGSK.OpponentControl ai in hub.dicOpponetControl.Values)
        {
            AIData row = ai.Get_AIData();
            // Every opponent's AI row must be matched to the stage level, 50.
            Assert.Equal(level, row.iVsPlayerLv);
        }

        // The countdown is traced in game time: "3" at load, "1" after 1.6 s, and "GO!" with the
        // riding state after 2.5 s in all.
        UILabel countdown = Field<UILabel>(Field<object>(PlayUIManager.Instance, "trafficCountMgr"), "countdownLabel");
        Assert.Equal("3", countdown.text);
        EngineLoop.Run(1.6f);
        Assert.Equal("1", countdown.text);
        EngineLoop.Run(0.9f);
        Assert.Equal("GO!", countdown.text);
        Assert.True(hub.Check_RacingState(RacingState.Raicng_Riding));

        // One second after GO!, the player and every AI must be moving.
        EngineLoop.Run(1f);
        Assert.True(hub.GetPlayerData(PlayerNum.Player_Num1).GetRider.Get_Speed() > 0f);
        Assert.All(hub.dicOpponetControl.Values, ai => Assert.True(ai.GetComponent<Rigidbody>().velocity.sqrMagnitude > 0f));
    }

    [Fact]
    public void Boost_SpendsAFullEnoughGauge_AndDoesNothingWithTooLittle()
    {
        NewPlayer();
        ItemDB.Set_FinishedTutorial();
        DownHillRider hub = StartRace();
        PlayerUI hud = PlayUIManager.Instance.Get_PlayerUI(0);
        RiderControll rider = hub.GetPlayerData(PlayerNum.Player_Num1).GetRider;

        // StartRace leaves the gauge at 40 or more, which the first press depends on.
        float gauge = rider.Get_BoosterEnergy();
        Assert.True(gauge >= 40f);
        hud.BoostBtnPress();
        Assert.True(rider.Check_IsBoost());
        EngineLoop.Run(1f);
        // One second of boosting must spend more than 15 of the gauge.
        Assert.True(rider.Get_BoosterEnergy() < gauge - 15f);

        EngineLoop.RunUntil(() => !rider.Check_IsBoost(), 5f);
        // The gauge is set only after the first boost ends, so the second press meets a gauge of 5
        // with no boost running. Refusing it must leave the gauge unspent.
        rider.Set_BoosterEnergy(5f);
        hud.BoostBtnPress();
        Assert.False(rider.Check_IsBoost());
        Assert.True(rider.Get_BoosterEnergy() >= 5f);
    }

    [Fact]
    public void Trick_OnAJump_IsScoredAsSuccessOrFailure()
    {
        CharacterDB character = NewPlayer();
        ItemDB.Set_FinishedTutorial();
        // All skills are obtained so that both SKILL_01 and SKILL_02 can be entered from the
        // controls.
        character.skillManager.Init_AllSkillObtain();
        DownHillRider hub = StartRace();
        PlayerUI hud = PlayUIManager.Instance.Get_PlayerUI(0);
        PlayerRaceData player = hub.GetPlayerData(PlayerNum.Player_Num1);
        RiderControll rider = player.GetRider;
        Animator animator = rider.Get_Animator;
        Collider ground = CourseCollider("Ground");

        // 왼쪽, 오른쪽: SKILL_01, 착지 전에 끝남 → 성공
        float gauge = rider.Get_BoosterEnergy();
        hud.JumpBtnPress(); hud.JumpBtnRelease();
        Enter(new JumpStartState(), animator);
        // Left then right selects SKILL_01 and sets its animator trigger.
        hud.LeftBtnPress(); hud.RightBtnPress();
        Assert.Equal(SteveSkill.SKILL_01, rider.skill);
        Assert.True(animator.IsTriggerSet("SteveSkill01Trigger"));
        var trick = new SteveSkill01State();
        // The whole trick runs to SkillSuccess before the ground is touched, so the landing finds
        // it finished. The landing then adds at least 10 to the gauge and leaves HP full.
        Enter(trick, animator);
        Update(trick, animator);
        Enter(new SkillEndState(), animator);
        Enter(new SkillSuccess(), animator);
        rider.gameObject.SendMessage("OnTriggerEnter", ground);
        Assert.True(rider.Check_SkillSuccess());
        Assert.True(rider.Get_BoosterEnergy() >= gauge + 10f);
        Assert.Equal(1f, player.Get_HPGauge());

        // 세이브 포인트, 다음에 랭크마커를 지남: 센서가 레이어로 가림
        var savePoint = new GameObject("SavePoint");
        savePoint.layer = LayerMask.NameToLayer("SavePoint");
        savePoint.transform.position = new Vector3(0f, 0f, 50f);
        // Each collider is sent to both sensor children, the save point first and then rank marker
        // 1. The existing comment notes that the sensors sort them by layer, so the respawn sensor
        // keeps the point at z = 50.
        foreach (Collider passed in new[] { savePoint.AddComponent<BoxCollider>(), GameObject.Find("RankMarker1").GetComponent<Collider>() })
            foreach (string sensor in new[] { "RankSensor", "RespawnSensor" })
                rider.transform.Find(sensor).gameObject.SendMessage("OnTriggerEnter", passed);

        // 왼쪽, 왼쪽: SKILL_02, 트릭 중 착지 → 실패, 크래시, 지난 세이브 포인트에서 다시
        hud.JumpBtnPress(); hud.JumpBtnRelease();
        Enter(new JumpStartState(), animator);
        // Left, left selects SKILL_02. The ground is touched between the trick's Enter and Update,
        // so the update sees a landing in mid-trick.
        hud.LeftBtnPress(); hud.LeftBtnPress();
        Assert.Equal(SteveSkill.SKILL_02, rider.skill);
        var trick02 = new SteveSkill02State();
        Enter(trick02, animator);
        rider.gameObject.SendMessage("OnTriggerEnter", ground);
        Update(trick02, animator);
        Assert.False(rider.Check_SkillSuccess());
        Assert.True(animator.IsTriggerSet("FailSkillTrigger"));
        // The failed landing stops the rider dead and costs HP, and the fail trigger leads into
        // the crash state.
        Assert.Equal(0f, rider.Get_Speed());
        Assert.True(player.Get_HPGauge() < 1f);
        var crash = new CrashNormalState();
        Enter(crash, animator);
        // Leaving the crash state puts the rider back at the last save point passed, (0, 0, 50).
        crash.OnStateExit(animator, animator.GetCurrentAnimatorStateInfo(0), 0);
        Assert.Equal(savePoint.transform.position, rider.transform.position);
    }

    [Fact]
    public void Finish_ShowsTheRankOrder_AndPaysThatRanksRewardsIntoTheSave()
    {
        CharacterDB character = NewPlayer();
        ItemDB.Set_FinishedTutorial();
        // Gold and exp are read before the race so that the rewards can be checked as differences
        // after Restart.
        int gold = character.Get_FinalGold();
        int exp = character.Get_TotalExp();
        DownHillRider hub = StartRace();
        PlayerUI hud = PlayUIManager.Instance.Get_PlayerUI(0);
        RiderControll rider = hub.GetPlayerData(PlayerNum.Player_Num1).GetRider;
        // ToList fixes one order of the opponents, so ais[0] and ais[1] stay the same riders in
        // every check below.
        var ais = hub.dicOpponetControl.Values.ToList();
        Collider goal = CourseCollider("Goal");

        // Finish order: AI 0 crosses, the player crosses 0.5 s later, and AI 1 another 0.5 s
        // later, which makes the player 2nd. The player's time is read right at the crossing.
        ais[0].gameObject.SendMessage("OnTriggerEnter", goal);
        EngineLoop.Run(0.5f);
        rider.gameObject.SendMessage("OnTriggerEnter", goal);
        long time = hub.GetPlayerData(PlayerNum.Player_Num1).Get_ResultTime();
        EngineLoop.Run(0.5f);
        ais[1].gameObject.SendMessage("OnTriggerEnter", goal);

        Assert.Equal(ResultRank.Rank_2ST, hub.GetPlayerData(PlayerNum.Player_Num1).Get_ResultRank());
        Assert.Equal("ui_multiplay_result_2nd", Field<UISprite>(hud.Get_ResultUI, "popUpRank").spriteName);

        // 1위가 들어오고 10초 뒤 남은 AI 는 리타이어, 결과
        EngineLoop.RunUntil(() => hub.Check_RacingState(RacingState.Racing_Ending), 15f);
        EngineLoop.Step();
        var banners = Field<MatchResultsBanner[]>(hud.Get_ResultUI.Get_ResultPanel(), "matchResultsBanners");
        string[] names = banners.Select(b => Field<UILabel>(b, "playerName").text).ToArray();
        Assert.Equal(ais[0].Get_AIData().aiName, names[0]);
        // The player's banner is matched by its text key 21010001 rather than by its shown text.
        Assert.Equal(21010001, Field<UILabel>(banners[1], "playerName").TextKey);
        Assert.Equal(ais[1].Get_AIData().aiName, names[2]);
        // The fourth rider is the AI that never crossed, so it has no time.
        Assert.Equal("--:--:--", Field<UILabel>(banners[3], "matchRecord").text);
        // Stars by rank are 3, 2, 1 and 0, counted as Icon_Racing_Star_1 sprites.
        Assert.Equal(new[] { 3, 2, 1, 0 }, banners.Select(b => Field<UISprite[]>(b, "raceStarts").Count(s => s.spriteName == "Icon_Racing_Star_1")).ToArray());

        // 4.5 s later the no-box result shows, since 2nd place earns no box.
        EngineLoop.Run(4.5f);
        Assert.True(Field<NoBoxResultUI>(hud.Get_ResultUI, "noBoxResultUI").gameObject.activeSelf);
        hud.Button_GoHome();
        EngineLoop.Run(0.5f);

        // Data/Reward, level 1, 2nd: 220 gold, 42 exp; no box below 1st
        Restart();
        CharacterDB saved = ItemDB.Get_CharacterDB();
        Assert.Equal(gold + 220, saved.Get_FinalGold());
        Assert.Equal(exp + 42, saved.Get_TotalExp());
        Assert.Equal(0, saved.Get_RandomBoxAmount());
        // 싱글 레이스의 2 등: 스테이지 1 에 별 2 개, 스테이지 2 열림
        ChapterData chapter = saved.Get_ChapterDataFromIndex(0);
        // A clear rank of 2 is the two stars of a 2nd place. The best time must equal the time
        // read at the crossing, and stage index 1 must be unlocked.
        Assert.Equal(2, chapter.stageDataList[0].unlockData.Get_ClearRank());
        Assert.Equal(time, chapter.stageDataList[0].Get_BestTime());
        Assert.True(chapter.Check_StageUnlock(1));
    }

    [Fact]
    public void FreeRace_EndsAtTheGoalWithItsResult_AndKeepsThePlayersTimeAsTheBest()
    {
        NewPlayer();
        ItemDB.Set_FinishedTutorial();
        DownHillRider hub = StartRace(RIDING_GAME_MODE.FREE_MODE);
        PlayerUI hud = PlayUIManager.Instance.Get_PlayerUI(0);
        PlayerRaceData player = hub.GetPlayerData(PlayerNum.Player_Num1);
        EngineLoop.Run(1f);

        player.GetRider.gameObject.SendMessage("OnTriggerEnter", CourseCollider("Goal"));
        // In free mode the goal alone ends the race, with no other riders to wait for, so 1 s is
        // enough.
        Assert.True(EngineLoop.RunUntil(() => hub.Check_RacingState(RacingState.Racing_Ending), 1f));
        EngineLoop.Step();
        // The same formatted string must appear on the first banner and, after Restart, as the
        // saved free-mode record.
        string time = PlayUIManager.Get_TimeString(player.Get_ResultTime());
        ResultPanel panel = hud.Get_ResultUI.Get_ResultPanel();
        Assert.True(panel.gameObject.activeSelf);
        Assert.Equal(time, Field<UILabel>(Field<MatchResultsBanner[]>(panel, "matchResultsBanners")[0], "matchRecord").text);

        Restart();
        Assert.Equal(time, ItemDB.Get_CharacterDB().Get_FreeModeRecord());
    }
}
