/*
 * Plays the tutorials by hand in the engine loop: trigger colliders are fired with SendMessage,
 * animator states are entered directly, and each step's skip button is pressed after a real-time
 * wait. The race test goes from mode select through the tutorial course to the finish and checks
 * after Restart that only the race flag was saved. The home test starts from a player holding a
 * reward box and walks the home, inventory and final home steps until the all-tutorials flag is
 * saved.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TutorialTests : GameTest
{
    static GameObject Step(int number)
    {
        // Step fields are named with a two-digit number, so Step(0) reads playSceneTuto00 and
        // Step(15) reads playSceneTuto15.
        return Field<GameObject>(TutorialMgrPlay.Instance, "playSceneTuto" + number.ToString("00"));
    }

    static RiderControll Rider()
    {
        return DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).GetRider;
    }

    // 코스의 튜토리얼 트리거를 라이더가 지남 (물리 엔진이 보내는 메세지)
    static void Pass(string trigger, Collider rider)
    {
        GameObject.Find(trigger).SendMessage("OnTriggerEnter", rider);
        // One engine step lets the trigger's effects run before the caller asserts.
        EngineLoop.Step();
    }

    /// <summary>
    /// Calls OnStateEnter with layer 0's current state info, as the animator would on entering the
    /// state, without waiting for a transition.
    /// </summary>
    static void Enter(StateMachineBehaviour state, Animator animator) { state.OnStateEnter(animator, animator.GetCurrentAnimatorStateInfo(0), 0); }

    // 건너뛰기 버튼이 켜질 때까지 (실제 시간) 기다렸다가 누름
    static void Skip(GameObject step)
    {
        // Real time is used because tutorial steps set Time.timeScale to 0, and
        // realtimeSinceStartup keeps advancing while scaled time is stopped.
        float until = Time.realtimeSinceStartup + 1f;
        while (Time.realtimeSinceStartup < until) EngineLoop.Step();
        step.SendMessage("Button_NextTutorial");
        EngineLoop.Step();
    }

    [Fact]
    public void TheRaceTutorialsTriggersPlayTheirStepsInOrderAndTheLastSavesTheTutorialFlag()
    {
        // 새 플레이어의 싱글 플레이: 로딩 씬을 거쳐 튜토리얼 코스의 레이스
        Open<ModeSelectScene>("ModeSelectScene").PressOButtonEvent();
        // Allows up to five seconds to pass through the loading scene into the race.
        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "PlaySantorini", 5f));
        EngineLoop.Step();
        Assert.True(DownHillRider.Instance.Check_GameMode(RIDING_GAME_MODE.TUTORIAL));
        // This child collider of the rider is what every tutorial trigger receives.
        Collider rider = Rider().transform.Find("RiderGoalInCollider").GetComponent<Collider>();

        // 출발: 멈추고 조종 버튼만, 다음 단계에서 다시 멈췄다가 출발
        Pass("TutoTrigger00", rider);
        Assert.True(Step(0).activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(PlayUIManager.Instance.Get_PlayerUI(0).jumpTouchBtn.activeSelf);
        Skip(Step(0));
        Assert.True(Step(1).activeSelf);
        Assert.Equal(1f, Time.timeScale);
        // After about a second at normal speed, step 1 pauses the game again.
        EngineLoop.Run(1.1f);
        Assert.Equal(0f, Time.timeScale);
        Skip(Step(1));
        // Skipping step 1 starts the race, and the rider should be riding within six seconds.
        Assert.True(EngineLoop.RunUntil(() => DownHillRider.Instance.Check_RacingState(RacingState.Raicng_Riding), 6f));

        // 점프: 멈춤, 건너뛰면 점프를 누르고, 턱에서 떼어 공중으로
        Pass("TutoTrigger15", rider);
        Assert.Equal(0f, Time.timeScale);
        Skip(Step(15));
        Assert.True(Step(16).activeSelf);
        Pass("TutoTrigger17", rider);
        Assert.True(Rider().Check_IsAir());

        // 스킬: 멈춤, 커맨드 (왼쪽, 왼쪽) 를 대신 입력
        Pass("TutoTrigger18", rider);
        Assert.Equal(0f, Time.timeScale);
        Skip(Step(18));
        EngineLoop.Run(0.3f);
        // The skipped step enters the left-left command itself, so the skill trigger is set
        // without any input from the test.
        Assert.True(Rider().Get_Animator.IsTriggerSet("SteveSkill02Trigger"));
        Assert.Equal(1f, Time.timeScale);

        // 스킬 연습: 착지 전에 트릭이 끝나지 않으면 실패로 되돌리고, 튜토리얼의 커맨드 (왼쪽, 왼쪽) 는 배우지 않아도 성공
        Pass("TutoTrigger20", rider);
        Assert.Equal(0f, Time.timeScale);
        Skip(Step(20));
        Assert.True(Step(21).activeSelf);
        GameObject landing = Step(21).transform.Find("TutoTriggerSkill").gameObject;
        landing.SendMessage("OnTriggerEnter", rider);
        // Landing before the trick has finished keeps step 21 open, so the practice must be
        // repeated.
        Assert.True(Step(21).activeSelf);
        PlayerUI hud = PlayUIManager.Instance.Get_PlayerUI(0);
        Animator animator = Rider().Get_Animator;
        // Jump, the left-left command, the trick's update, its end and success states are played
        // in order, as one full trick.
        hud.JumpBtnPress(); hud.JumpBtnRelease();
        Enter(new JumpStartState(), animator);
        hud.LeftBtnPress(); hud.LeftBtnPress();
        Assert.Equal(SteveSkill.SKILL_02, Rider().skill);
        var trick = new SteveSkill02State();
        Enter(trick, animator);
        trick.OnStateUpdate(animator, animator.GetCurrentAnimatorStateInfo(0), 0);
        Enter(new SkillEndState(), animator);
        Enter(new SkillSuccess(), animator);
        var ground = new GameObject("Ground") { tag = "Ground" };
        // A collider tagged Ground touching the rider counts as landing.
        Rider().gameObject.SendMessage("OnTriggerEnter", ground.AddComponent<BoxCollider>());
        EngineLoop.Step();
        landing.SendMessage("OnTriggerEnter", rider);
        // Touching the landing trigger after a finished trick closes step 21.
        Assert.False(Step(21).activeSelf);

        // 결승: 마지막 대사, 건너뛰면 선택 씬으로, 레이스 튜토리얼 완료가 저장됨
        Pass("TutoTrigger26", rider);
        EngineLoop.Run(5.1f);
        // Five seconds into the finish line the flag is still unsaved; only skipping the last step
        // saves it.
        Assert.False(ItemDB.Check_TutorialFinished_Race());
        Skip(Step(26));
        EngineLoop.Step();
        Assert.Equal("SelectScene", SceneManager.GetActiveScene().name);

        Restart();
        Assert.True(ItemDB.Check_TutorialFinished_Race());
        // Finishing the race tutorial alone does not set the all-tutorials flag.
        Assert.False(ItemDB.Check_TutorialFinished_All());
    }

    [Fact]
    public void TheHomeStreetStepsShowInTurnWithTheInventorysAndTheLastSavesTheHomeTutorialFinished()
    {
        // 레이스 튜토리얼을 마치고 보상 박스를 가진 플레이어
        NewPlayer();
        ItemDB.Process_ObtainRandomBox(10800001);
        ItemDB.Set_TutorialVersion(8);
        HomeScene home = Open<HomeScene>("HomeScene");
        var manager = UnityEngine.Object.FindObjectOfType<Tutorial.TutorialHomeManager>();
        GameObject guide = Field<GameObject>(manager, "homeGuideStep");
        Assert.True(guide.activeSelf);
        Skip(guide);
        Assert.True(Field<GameObject>(manager, "randomBoxStep").activeSelf);

        // 인벤토리의 10 단계, 넘기면 착용 안내; 첫 착용이 기록됨
        home.Progress_LoadInventoryScene();
        EngineLoop.Step();
        // Two engine steps let the inventory scene load and start before its objects are looked
        // up.
        EngineLoop.Step();
        InventoryUIManager inven = UnityEngine.Object.FindObjectOfType<InventoryUIManager>();
        GameObject street10 = Field<GameObject>(inven, "inventoryTutorial");
        Assert.True(street10.activeSelf);
        Skip(street10);
        Assert.False(street10.activeSelf);
        Assert.True(Field<GameObject>(inven, "tutoItemArrowObj").activeSelf);
        // Handles the first wear card as a tap would, which records the first equip the step asks
        // for.
        inven.Progress_InfoUIHandle(Field<System.Collections.Generic.List<ItemInfoUI>>(inven, "wearInfoUIs")[0]);

        // 홈으로: 마지막 단계, 넘기면 홈 튜토리얼 완료가 저장됨
        Restart();
        inven.Button_GoHomeScene();
        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "HomeScene", 1f));
        EngineLoop.Step();
        manager = UnityEngine.Object.FindObjectOfType<Tutorial.TutorialHomeManager>();
        GameObject last = Field<GameObject>(manager, "homeEndStep");
        Assert.True(last.activeSelf);
        Skip(last);
        Restart();
        // Skipping the final home step saved the flag, so it holds after a reload.
        Assert.True(ItemDB.Check_TutorialFinished_All());
    }
}
