using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What each scene and prefab holds, as their files would: the game's scene class and the
/// scene-wide objects beside it, and the few objects, components and list entries that the scripts
/// expect a scene or prefab file to have set. Only scenes whose class exists are listed; any other
/// scene loads empty. Each empty reference of these objects gets a fresh object from the engine.
/// A setup runs while its scene is built, before any Awake: it calls none of the game's singletons.
/// </summary>
public static class SceneTable
{
    public static void Register()
    {
        // The scenes keep their popups closed until a button opens them.
        EngineLoop.StartsInactive = t => t.Name.EndsWith("Popup") || t.Name.EndsWith("Poup");
        // A widget reference points at a child of its own (a sprite, label or texture), not at one above it.
        EngineLoop.OwnObject = t => typeof(UIWidget).IsAssignableFrom(t);

        EngineLoop.Scenes["IntroScene"] = new Type[] { typeof(IntroScene) };
        EngineLoop.Scenes["TitleScene"] = new Type[] { typeof(TitleScene) };

        // The character select: its controller, the three cards (Steve, Syneza, Marie) and the chosen one's description.
        EngineLoop.Scenes["SelectScene"] = new Type[] { typeof(SelectScene), typeof(DownHillMasters.CharacterInfo), typeof(DownHillMasters.CharacterInfo),
            typeof(DownHillMasters.CharacterInfo), typeof(DownHillMasters.CharacterDescription), typeof(SoundMgr) };
        EngineLoop.Setups["SelectScene"] = SetUp_Select;

        // The home: its hub, its sound and its tutorial (a root, so the box popup and the last step find it).
        EngineLoop.Scenes["HomeScene"] = new Type[] { typeof(HomeScene), typeof(SoundMgr), typeof(Tutorial.TutorialHomeManager) };
        EngineLoop.Setups["HomeScene"] = SetUp_Home;
        // The home model of each character: the character, its props and the named spots of its tasks.
        EngineLoop.Setups["Prefabs/Home/Home_Steve_Setup"] = roots => SetUp_HomeModel<SteveCharacter>(roots[0], "st_home_chair_001_setup",
            "st_home_ground/st_home_car", "st_home_ground/st_home_drone", "st_home_ground/st_home_headphone", "st_home_ground/st_home_pscontroler",
            "st_home_ground/st_home_remocon", "st_home_ground/st_home_snackpack", "st_home_ground/st_home_vr", "st_office_ground/st_office_chair");
        EngineLoop.Setups["Prefabs/Home/Home_Syneza_Setup"] = roots => SetUp_HomeModel<SynezaCharacter>(roots[0], "de_kitchen_blender_001_setup",
            "de_kitchen_soup_001_setup", "de_home_ground/de_home_ukulele", "de_home_basketballstand_001_setup", "de_home_ground/de_home_basketball");
        EngineLoop.Setups["Prefabs/Home/Home_Marie_Setup"] = roots => SetUp_HomeModel<MarieCharacter>(roots[0], "ma_home_chair_001_setup",
            "ma_office_chair_001_setup", "CatMapObj", "ma_office_camera_001_setup", "ma_office_mannequin_001_setup", "FX_ma_home_catsleep_01");

        // The shop: NewShopScene is the mobile version that the game's platform uses.
        EngineLoop.Scenes["ShopScene"] = new Type[] { typeof(NewShopScene), typeof(SoundMgr) };
        EngineLoop.Setups["ShopScene"] = roots => SetUp_Shop(roots[0].GetComponent<NewShopScene>());
        EngineLoop.Prefabs["Prefabs/Shop/ShopProductBtn"] = new Type[] { typeof(UISprite), typeof(ItemProduct) };
        EngineLoop.Setups["Prefabs/Shop/ShopProductBtn"] = roots => Add_Objects(roots[0].GetComponent<ItemProduct>(), "enchantStartList", 5);
        EngineLoop.Prefabs["Prefabs/Shop/InvenShopEmpthBtn"] = new Type[] { typeof(UISprite), typeof(InvenItemEmpty) };
        foreach (string model in new[] { "ShopInvenSteve", "ShopInvenSyneza", "ShopInvenMarie" })
            EngineLoop.Prefabs["Prefabs/RiderShop/" + model] = new Type[] { typeof(ShopInvenChar) };

        // The inventory, and the cash shop popup it opens.
        EngineLoop.Scenes["InventoryScene"] = new Type[] { typeof(InventoryUIManager), typeof(SoundMgr) };
        EngineLoop.Setups["InventoryScene"] = roots => SetUp_Inventory(roots[0].GetComponent<InventoryUIManager>());

        // Race modes: the mode select, the loading scene, the world grand prix's match-up; the choice
        // that goes across scenes (NextSceneInfo, GameStruct); the bosses' model.
        EngineLoop.Scenes["ModeSelectScene"] = new Type[] { typeof(ModeSelectScene) };
        EngineLoop.Scenes["NowLoadingScene"] = new Type[] { typeof(LoadingScene) };
        EngineLoop.Scenes["WorldGrandFrixVSScene"] = new Type[] { typeof(WorldGrandPrixVSScene) };
        // 캐릭터 모델은 플레이 캐릭터의 것만 켜진다
        EngineLoop.Setups["WorldGrandFrixVSScene"] = roots =>
        {
            foreach (string model in new[] { "steveModel", "marieModel", "synezaModel" })
                ((Component)Field(roots[0].GetComponent<WorldGrandPrixVSScene>(), model)).gameObject.SetActive(false);
        };
        EngineLoop.Prefabs["Prefabs/NextSceneInfo"] = new Type[] { typeof(NextSceneInfo) };
        EngineLoop.Prefabs["Prefabs/GameStruct"] = new Type[] { typeof(GameStruct) };
        EngineLoop.Prefabs["Prefabs/WorldGrandPrix/BossCharacter"] = new Type[] { typeof(BossCharacterAssembly), typeof(BoxCollider) };

        // The race: "PlaySantorini" (the loading scene's race and ghost race, whose course holds the
        // race tutorial's triggers), "PlaySantoriniSolo" (the solo race), "Santorini" (the world
        // grand prix's restart).
        foreach (string race in new[] { "PlaySantorini", "PlaySantoriniSolo", "Santorini" })
        {
            EngineLoop.Scenes[race] = new Type[] { typeof(DownHillRider), typeof(PlayUIManager), typeof(PlayerUI), typeof(CameraMgr),
                typeof(CourseMapInfo), typeof(RankMarkerList), typeof(SoundMgr) };
            EngineLoop.Setups[race] = SetUp_Race;
        }
        EngineLoop.Setups["PlaySantorini"] = roots => { SetUp_Race(roots); SetUp_TutorialCourse(roots); };
        EngineLoop.Prefabs["Prefabs/Tutorial/TutorialPlayScene"] = new Type[] { typeof(TutorialMgrPlay) };
        EngineLoop.Setups["Prefabs/Tutorial/TutorialPlayScene"] = roots => SetUp_TutorialSteps(roots[0].GetComponent<TutorialMgrPlay>());
        EngineLoop.Prefabs["Prefabs/Prefab_SkillInputUI"] = new Type[] { typeof(UISprite), typeof(TweenScale) };

        // 플레이어 라이더, 자전거를 든 러너, AI 라이더 (몸 별로)
        foreach (string body in new[] { "st_Base_Rider_Steve", "de_Base_Rider_Syneza", "ma_Base_Rider_Marie" })
        {
            EngineLoop.Prefabs["Prefabs/RiderRace/" + body] = new Type[] { typeof(RiderControll), typeof(RaceEffectController) };
            EngineLoop.Setups["Prefabs/RiderRace/" + body] = roots => SetUp_Rider(roots[0]);
        }
        foreach (string body in new[] { "st_Base_Carry_Setup", "de_Base_Carry_Setup", "ma_Base_Carry_Setup" })
        {
            EngineLoop.Prefabs["Prefabs/RiderRace/" + body] = new Type[] { typeof(RunnerControll) };
            EngineLoop.Setups["Prefabs/RiderRace/" + body] = roots => Add_Sensors(roots[0], "runner", roots[0].GetComponent<RunnerControll>());
        }
        foreach (string body in new[] { "st_Base_AI_Steve", "de_Base_AI_Syneza", "ma_Base_AI_Marie" })
        {
            EngineLoop.Prefabs["Prefabs/RiderRace/" + body] = new Type[] { typeof(RGSK.OpponentControl), typeof(BaseCharModel) };
            EngineLoop.Setups["Prefabs/RiderRace/" + body] = roots => Add_Sensors(roots[0], "riderAI", roots[0].GetComponent<RGSK.OpponentControl>());
        }
    }

    #region 선택 씬
    // 캐릭터 카드: 카드마다 캐릭터, 누르는 콜라이더, 한 그룹의 토글, 컨트롤러를 부르는 버튼, 잠기면 회색이 되는 초상화;
    // 남은 시간과 화살표는 꺼져 있다. 카드마다 직업 설명, 새 캐릭터 안내와 선택 인트로 (꺼져 있음)
    static void SetUp_Select(GameObject[] roots)
    {
        var scene = roots[0].GetComponent<SelectScene>();
        KEY_CHARACTER_LIST[] characters = { KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE, KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA, KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE };
        var cards = new DownHillMasters.CharacterInfo[characters.Length];
        for (int i = 0; i < characters.Length; i++)
        {
            var card = cards[i] = roots[i + 1].GetComponent<DownHillMasters.CharacterInfo>();
            roots[i + 1].name = "Card" + Downhill.KeyEnum.GetKeyValue(characters[i]);
            Set(card, "character", characters[i]);
            roots[i + 1].AddComponent<BoxCollider>();
            roots[i + 1].AddComponent<UIToggle>().group = 1;
            roots[i + 1].AddComponent<UIButton>().onClick.Add(new EventDelegate(scene.Button_SelectCharacter));
            Set(card, "disableColorSprite", new[] { New<UISprite>(card, "portrait") });
            ((UILabel)Field(card, "countDownLabel")).gameObject.SetActive(false);
            ((GameObject)Field(card, "selectArrow")).SetActive(false);
        }
        Set(scene, "characterInfos", cards);
        Set(scene, "characters", characters);
        Set(scene, "characterDescriptions", new[] { 60002380, 60002381, 60002382 }.Select(job => new DownHillMasters.CharacterDescriptionString { jobKey = job }).ToArray());
        var other = (SelectOtherCharacter)Field(scene, "selectOtherCharacter");
        other.gameObject.SetActive(false);
        Set(other, "characterInfos", cards);

        var intro = (GameObject)Field(scene, "selectIntro");
        intro.SetActive(false);
        var mrLee = Fill(intro.AddComponent<SelectSceneMrLee>());
        mrLee.timer = 3f;
        Set(mrLee, "strDrLeeSpeech", "Welcome, rider! Pick the one you will race with.");
        ((UILabel)Field(mrLee, "mrSpeedLabel")).gameObject.AddComponent<TweenAlpha>();
        var select00 = New<Tutorial.TutoCharacterSelect00>(scene, "TutoCharacterSelect00");
        select00.gameObject.SetActive(false);
        Fill(select00.gameObject.AddComponent<SelectSceneTutorial>()).timer = 2f;
        Set(select00, "activeArrows", cards.Select(card => (GameObject)Field(card, "selectArrow")).ToArray());
        Set(mrLee, "nextTutorialElement", select00.gameObject);
    }
    #endregion

    #region 홈
    // 홈: 태스크 버튼 (3), 캐쉬샵 (5), 스킬 (7), 랜덤 박스 (8), 레이스 준비 (9), 프로필·퀘스트·출석 (12), 튜토리얼 (11)
    static void SetUp_Home(GameObject[] roots)
    {
        var home = roots[0].GetComponent<HomeScene>();
        SetUp_HomeTasks(home);
        SetUp_CashShop((CashShopPopup)Field(home, "cashShopPopup"));
        SetUp_SkillPopup((SkillPopup)Field(home, "skillPopup"));
        SetUp_HomeBoxes(home);
        SetUp_RaceReadyPopup((RaceReadyPopup)Field(home, "raceReadyPopup"));
        SetUp_HomeProfile(home);
        SetUp_HomeTutorial(home, roots[2].GetComponent<Tutorial.TutorialHomeManager>());
    }

    // 집 모델: 애니메이터를 가진 캐릭터, 이름으로 찾는 소품 (방의 바닥 아래 것도; 모두 애니메이터), 체육관 기구, 태스크 위치 (KEY_POSITION_LIST)
    static void SetUp_HomeModel<T>(GameObject home, params string[] props) where T : CharacterBase
    {
        GameObject body = Child(home.transform, typeof(T).Name);
        body.AddComponent<Animator>();
        Fill(body.AddComponent<T>());
        foreach (string prop in props.Concat(new[] { "st_gym_cycle", "st_gym_legpress", "st_gym_trampolin", "st_gym_benchpress" }.Select(gym => "st_gym_ground/" + gym)))
        {
            Transform parent = home.transform;
            foreach (string name in prop.Split('/'))
                parent = parent.Find(name) ?? Child(parent, name).transform;
            parent.gameObject.AddComponent<Animator>();
        }
        int i = 0;
        foreach (My.ValueConst.KEY_POSITION_LIST spot in Enum.GetValues(typeof(My.ValueConst.KEY_POSITION_LIST)))
            Child(home.transform, Downhill.KeyEnum.GetKeyValue(spot)).transform.localPosition = new Vector3(0.1f * i++, 0f, 0f);
    }

    // 태스크 버튼 원본, 충전 팝업의 앞뒤 태스크 버튼 (태스크 칸 안; 고른 태스크는 실행 중에 정해짐)
    static void SetUp_HomeTasks(HomeScene home)
    {
        SetUp_Button((HomeMenuBT)Field(home, "homeMenuBTPrefab"));
        var refill = (TaskRefillPopup)Field(home, "taskRefillPopup");
        var taskItem = (GameObject)Field(refill, "taskRefillItem");
        foreach (string name in new[] { "prevRefillTask", "nextRefillTask" })
        {
            var bt = (HomeMenuBT)Field(refill, name);
            bt.transform.SetParent(taskItem.transform, false);
            SetUp_Button(bt);
        }
        UnityEngine.Object.DestroyImmediate(((HomeMenuBT)Field(refill, "selectRefillTask")).gameObject);
        Set(refill, "selectRefillTask", null);
    }

    // 태스크 버튼: 운동 / 횟수 표시 다섯, 방마다 세트 (운동, 집, 회사), 아이콘의 콜라이더
    static void SetUp_Button(HomeMenuBT bt)
    {
        Set(bt, "gymCounts", News<UISprite>(bt, "gymCount", 5));
        Set(bt, "countsSprite", News<UISprite>(bt, "count", 5));
        Set(bt, "setObjs", new[] { Child(bt, "gymSet"), Child(bt, "homeSet"), Child(bt, "officeSet") });
        bt.taskIcon.gameObject.AddComponent<BoxCollider>();
    }

    // 캐쉬샵: 보석 상품 (이름이 상품 ID), 골드와 박스 상품 (이름이 0 ~ 4), 골드와 박스의 막기 패널 5개씩
    static readonly string[] GEM_PRODUCTS = { "gem40", "gem120", "gem280", "gem640", "gem1800" };
    static readonly int[] GEM_AMOUNTS = { 40, 120, 280, 640, 1800 };

    static void SetUp_CashShop(CashShopPopup shop)
    {
        for (int i = 0; i < GEM_PRODUCTS.Length; i++)
            Add_CashShopItem((GameObject)Field(shop, "gemPanel"), GEM_PRODUCTS[i], GEM_AMOUNTS[i], TYPE_KEY.RESOURCE_CASH);
        for (int i = 0; i < CashPurchPopup.goldProudcts.Length; i++)
            Add_CashShopItem((GameObject)Field(shop, "goldPanel"), i.ToString(), CashPurchPopup.goldProudcts[i].goldObtain, TYPE_KEY.RESOURCE_GOLD);
        for (int i = 0; i < CashPurchPopup.boxProducts.Length; i++)
            New<UISprite>(((GameObject)Field(shop, "boxPanel")).transform, i.ToString()).spriteName = CashPurchPopup.boxProducts[i].boxSprite;
        Add_Objects(shop, "goldDisablePanel", CashPurchPopup.goldProudcts.Length);
        Add_Objects(shop, "boxDisablePanel", CashPurchPopup.boxProducts.Length);
        // 광고 박스 (0) 는 막지 않음 (Refresh_BoxPanel 은 1 부터)
        ((List<GameObject>)Field(shop, "boxDisablePanel"))[0].SetActive(false);
    }

    // 상품 칸: "{수량} {재화 이름}" 라벨 (보너스 라벨 없음)
    static void Add_CashShopItem(GameObject panel, string name, int amount, TYPE_KEY suffix)
    {
        CashShopItem item = New<CashShopItem>(panel.transform, name);
        Set(item, "purchFormat", "{0} {1}");
        Set(item, "purchAmount", amount);
        Set(item, "purchSuffixKey", (int)suffix);
        Set(item, "bonusLabel", null);
    }

    // 스킬 트리: 두 갈래 (홀수 스킬, 짝수 스킬) 다섯 단. 단마다 그 레벨까지 가리는 막이 있고,
    // 위 단의 같은 갈래 스킬이 선행 스킬. 커맨드는 SkillManager 의 트릭 커맨드.
    static readonly int[] SKILL_ROW_LEVEL = { 1, 3, 5, 7, 10 };

    static void SetUp_SkillPopup(SkillPopup popup)
    {
        var buttons = (List<SkillBtn>)Field(popup, "skillBtnList");
        var caps = new SkillLevelBlockCap[SKILL_ROW_LEVEL.Length];
        for (int row = 0; row < SKILL_ROW_LEVEL.Length; row++)
        {
            caps[row] = New<SkillLevelBlockCap>(popup, "levelCap" + row);
            Set(caps[row], "openLevel", SKILL_ROW_LEVEL[row]);
            for (int col = 0; col < 2; col++)
            {
                int skillID = (int)SteveSkill.SKILL_01 + row * 2 + col;
                string icon = string.Format("Icon_Skill_{0:00}", skillID - (int)SteveSkill.SKILL_NONE);
                SkillBtn btn = New<SkillBtn>(popup, "SkillBtn" + skillID);
                btn.gameObject.AddComponent<UISprite>();
                btn.gameObject.AddComponent<UIButton>();
                Set(btn, "skillItemIDX", skillID);
                Set(btn, "skillLevel", SKILL_ROW_LEVEL[row]);
                Set(btn, "command", SkillManager.Get_SkillCommand((SteveSkill)skillID));
                Set(btn, "strSkillOn", icon);
                Set(btn, "strSkillOff", icon + "_Off");
                Set(btn, "skillPreViewPath", icon);
                Set(btn, "tierColor", new Color(0.8f, 0.972549f, 0.0f));
                ((UISprite)Field(btn, "selectedBackImg")).gameObject.AddComponent<TweenAlpha>();
                Set(btn, "precedingSkills", row == 0 ? new PrevSkill[0]
                    : new[] { new PrevSkill { skillID = skillID - 2, lineSprite = New<UISprite>(btn, "line") } });
                buttons.Add(btn);
            }
        }
        Set(popup, "levelCapBlock", caps);
        Set(popup, "previewCommands", new[] { New_PreviewCommand(popup, 2), New_PreviewCommand(popup, 4) });
        ((GameObject)Field(popup, "popPrefabLabel")).AddComponent<UILabel>();
        ((UIButton)Field(popup, "closeButton")).gameObject.AddComponent<BoxCollider>();
        // 튜토리얼 화살표와 설명은 꺼진 채로
        foreach (string tuto in new[] { "tutoSkillSelectArrow", "tutoLearnButtonArrow", "tutoPopupCloseArrow", "skillTutoDesc", "nextTutorial" })
            ((GameObject)Field(popup, tuto)).SetActive(false);
    }

    // 커맨드 미리보기: 화살표 count 개
    static PreviewCommand New_PreviewCommand(Component parent, int count)
    {
        PreviewCommand preview = New<PreviewCommand>(parent, "previewCommand" + count);
        Set(preview, "commands", News<UISprite>(preview, "command", count));
        return preview;
    }

    // 거리의 랜덤 박스 칸 다섯 (빈 칸은 홈이 채울 때까지 꺼짐, 칸마다 박스 재질 다섯), 닫힌 박스 HUD 와
    // 닫기 버튼의 콜라이더, 박스 팝업의 닫힌 보상 패널 (크기 트윈), 보상 항목 프리펩, 여는 클립의 이벤트 중계
    static void SetUp_HomeBoxes(HomeScene home)
    {
        RandomBoxObj[] slots = News<RandomBoxObj>(home, "RandomBoxObj", 5);
        foreach (RandomBoxObj slot in slots)
        {
            slot.gameObject.SetActive(false);
            Set(slot, "boxMaterials", Enumerable.Range(1, 5).Select(m => new Material((Shader)null) { name = "RandomBox_" + m }).ToArray());
        }
        Set(home, "randomBoxObjs", slots);

        var hud = (RandomBoxHUD)Field(home, "randomBoxHUD");
        hud.gameObject.SetActive(false);
        ((UIButton)Field(hud, "closeButton")).gameObject.AddComponent<BoxCollider>();

        var popup = (RandomBoxPopup)Field(home, "randomBoxPopup");
        var rewardPopup = (GameObject)Field(popup, "rewardPopup");
        rewardPopup.AddComponent<TweenScale>();
        rewardPopup.SetActive(false);
        Fill(((GameObject)Field(popup, "rewardItemPrefab")).AddComponent<RandomItem.RandomRewardItem>());
        Set(((Animator)Field(popup, "myAnimator")).gameObject.AddComponent<global::AnimationEvent.ShowBoxContents>(), "randomBoxPopup", popup);
    }

    /// <summary>
    /// The race ready popup: its three start-button panels, its closing collider, the closed item
    /// popups, the map select's five stage buttons and ten chapters, and the world grand prix's four
    /// bosses (the shipped boss rows, easiest first), boss prefab, click range, six gauges and ten
    /// map pictures.
    /// </summary>
    static void SetUp_RaceReadyPopup(RaceReadyPopup popup)
    {
        Set(popup, "buttonInfos", Objects(popup, "buttonInfo", 3));
        ((GameObject)Field(popup, "tutoPopupClose")).AddComponent<BoxCollider>();
        ((GameObject)Field(popup, "consumablePopup")).SetActive(false);
        ((GameObject)Field(popup, "raceStartArrow")).SetActive(false);
        ((GameObject)Field(Field(popup, "freeModePopup"), "consumablePopup")).SetActive(false);

        var map = (MapSelectPopup)Field(popup, "mapSelectPopup");
        Set(map, "raceReadyPoup", popup.gameObject);
        ((UIButton)Field(map, "goButton")).gameObject.AddComponent<BoxCollider>();
        var stages = (MapSelectButton[])Field(map, "stageSelectButton");
        for (int i = 0; i < stages.Length; i++) stages[i] = New_StageButton(map, i);
        var chapters = (List<HomeMapSelect>)Field(map, "chapterSelectData");
        foreach (GameObject marker in Objects(map, "marker", 10))
        {
            marker.SetActive(false);
            chapters.Add(new HomeMapSelect { minimapTexture = Resources.Load<Texture>("Textures/Minimap/Course_" + chapters.Count), markerObj = marker });
        }

        var grandPrix = (PopupWorldGrandPrix)Field(popup, "worldGrandPrixPopup");
        grandPrix.gameObject.SetActive(false);
        var bosses = (WorldGrandPrixBossManager)Field(grandPrix, "bossManager");
        bosses.bossKeys = new int[] { 29000028, 29000027, 29000026, 29000001 };
        GameObject bossPrefab = Resources.Load<GameObject>("Prefabs/WorldGrandPrix/BossCharacter");
        foreach (string prefab in new[] { "bossPrefab", "boss01Prefab", "boss02Prefab", "boss03Prefab" })
            Set(bosses, prefab, bossPrefab);
        Set(bosses, "canClickRect", News<Transform>(bosses, "canClickRect", 2));
        Set(bosses, "gages", News<GageStatInfo>(bosses, "gage", 6));
        Set(bosses, "mapTextures", Enumerable.Range(0, 10).Select(i => Resources.Load<Texture>("Textures/Minimap/World_" + i)).ToArray());
    }

    // 스테이지 버튼: 이름이 순서 ("0" ~ "4"), 한 오브젝트에 스프라이트, 콜라이더, 토글, 버튼; 누르면 그 스테이지
    static MapSelectButton New_StageButton(MapSelectPopup map, int order)
    {
        GameObject go = Child(map, order.ToString());
        UISprite buttonSprite = go.AddComponent<UISprite>();
        go.AddComponent<BoxCollider>();
        UIToggle toggle = go.AddComponent<UIToggle>();
        toggle.group = 1;
        toggle.activeSprite = New<UISprite>(toggle, "check");
        go.AddComponent<UIButton>().onClick.Add(new EventDelegate(() => map.Button_SelectStage(go)));
        MapSelectButton stage = go.AddComponent<MapSelectButton>();
        Set(stage, "buttonSprite", buttonSprite);
        Fill(stage);
        Set(stage, "stars", News<UISprite>(stage, "star", 3));
        return stage;
    }

    // 프로필 (트로피 10, 방마다 태스크 아이콘 (데이터의 태스크 둘째부터 하나), 업적 카드마다 키와 단계 색, 별 3),
    // 메일함의 그리드, 일일 퀘스트 3줄, 출석 7일
    static readonly int[] ACHIEVEMENTS =    // Data/Achievement 의 행
    {
        500000010, 500000011, 500000012, 500000013, 500000062, 500000007, 500000045, 500000046, 500000063, 500000064, 500000065,
        500000066, 500000067, 500000068, 500000047, 500000050, 500000051, 500000052, 500000053, 500000025, 500000027, 500000029,
        500000031, 500000032, 500000033, 500000034, 500000035, 500000036, 500000001, 500000002, 500000003, 500000044,
    };

    static void SetUp_HomeProfile(HomeScene home)
    {
        var profilePopup = (ProfilePopup)Field(home, "profilePopup");
        var profileInfo = (Component)Field(profilePopup, "profileInfo");
        Set(profileInfo, "trophySprites", News<UISprite>(profileInfo, "trophySprite", 10));
        // 트릭 10 개 (SKILL_01 ~ SKILL_10)
        ProfileSkill[] skills = News<ProfileSkill>(profileInfo, "profileSkill", 10);
        for (int i = 0; i < skills.Length; i++) skills[i].skillKey = (int)SteveSkill.SKILL_01 + i;
        Set(profileInfo, "profileSkills", skills);
        foreach (string room in new[] { "gymTaskSprites", "officeTaskSprites", "homeTaskSprites" })
            Set(profileInfo, room, News<UISprite>(profileInfo, room, 1));

        var profileAchievement = (Component)Field(profilePopup, "profileAchievement");
        AchievementPrefab[] cards = News<AchievementPrefab>(profileAchievement, "achievementPrefab", ACHIEVEMENTS.Length);
        for (int i = 0; i < cards.Length; i++)
        {
            Set(cards[i], "achievementKey", ACHIEVEMENTS[i]);
            Set(cards[i], "rankTierColors", new Color[] { Color.white, Color.yellow, Color.cyan });
            Set(cards[i], "achievementTier", News<UISprite>(cards[i], "achievementTier", 3));
        }
        Set(profileAchievement, "achievementPrefabs", cards);

        object mailBox = Field(profilePopup, "profileMailBox");
        ((UIGrid)Field(mailBox, "spawnGrid")).gameObject.AddComponent<UIScrollView>();
        ((GameObject)Field(mailBox, "emptyShowObj")).AddComponent<TweenScale>();

        var questPanel = (Component)Field(home, "questPanel");
        ((GameObject)Field(questPanel, "dailyPanel")).AddComponent<TweenPosition>();
        Set(questPanel, "dailyPrefabs", News<QuestPrefab>(questPanel, "dailyPrefab", 3));

        var attendance = (Component)Field(home, "attendancePopup");
        AttendanceItem[] days = News<AttendanceItem>(attendance, "attendanceItem", 7);
        foreach (AttendanceItem day in days)
        {
            var obtained = (GameObject)Field(day, "obtained");
            obtained.AddComponent<UISprite>();
            obtained.AddComponent<TweenAlpha>();
        }
        Set(attendance, "attendanceItems", days);
    }

    // 홈 튜토리얼: 거리 단계 08, 09, 11 (꺼진 채로), 태스크 버튼의 튜토리얼 화살표 (꺼진 채로), 09 가 가리킬 박스 칸,
    // 모드의 첫 방문 패널 13, 14
    static void SetUp_HomeTutorial(HomeScene home, Tutorial.TutorialHomeManager manager)
    {
        Type[] stepTypes = { typeof(HomeSceneStreet08), typeof(HomeSceneStreet09), typeof(HomeSceneStreet11) };
        string[] stepFields = { "homeGuideStep", "randomBoxStep", "homeEndStep" };
        for (int i = 0; i < stepTypes.Length; i++)
        {
            var go = (GameObject)Field(manager, stepFields[i]);
            go.SetActive(false);
            Fill(go.AddComponent(stepTypes[i]));
        }
        ((GameObject)Field(Field(home, "homeMenuBTPrefab"), "tutorialArrow")).SetActive(false);
        Set(((GameObject)Field(manager, "randomBoxStep")).GetComponent<HomeSceneStreet09>(), "randomBoxes", Field(home, "randomBoxObjs"));
        Set(((GameObject)Field(manager, "homeGuideStep")).GetComponent<HomeSceneStreet08>(), "nextTutorialElement", Field(manager, "randomBoxStep"));

        var raceReady = (RaceReadyPopup)Field(home, "raceReadyPopup");
        var freeTuto = (GameObject)Field(Field(raceReady, "freeModePopup"), "fistTuto");
        freeTuto.SetActive(false);
        Fill(freeTuto.AddComponent<HomeSceneStreet13>());
        object worldPopup = Field(raceReady, "worldGrandPrixPopup");
        var worldTuto = (GameObject)Field(worldPopup, "fistTuto");
        worldTuto.SetActive(false);
        var street14 = worldTuto.AddComponent<HomeSceneStreet14>();
        Set(street14, "worldBossUI", ((Component)Field(worldPopup, "bossManager")).gameObject);
        Fill(street14);
    }
    #endregion

    #region 상점, 인벤토리
    // 상품 목록, 탭 버튼, 구매 버튼 그림, 팝업의 강화 별
    static void SetUp_Shop(NewShopScene shop)
    {
        foreach (FieldInfo f in Fields(shop))
        {
            object value = f.GetValue(shop);
            if (value is UIScrollView scroll) scroll.gameObject.AddComponent<ProductList>();
            if (value is UISprite tab && (f.Name.EndsWith("Tab") || f.Name.StartsWith("middleTab"))) tab.gameObject.AddComponent<UIButton>();
        }
        ((UIButton)Field(shop, "buyBtn")).gameObject.AddComponent<UISprite>();
        Add_Objects(Field(shop, "buyPopupItemInfo"), "enchantStartList", 5);
    }

    static readonly CHAR_STAT[] GAGE_STATS = { CHAR_STAT.SPEED, CHAR_STAT.ZEROTOHUNDRED, CHAR_STAT.RUNSPEED, CHAR_STAT.JUMP, CHAR_STAT.TOTALPOWER, CHAR_STAT.POWERCHARGE };

    // 탭 패널, 토글, 게이지, 강화 재료, 왼쪽 팝업의 슬롯과 보상, 소비 아이템 슬롯과 카드, 아이템 카드의 별, 캐쉬샵
    static void SetUp_Inventory(InventoryUIManager inven)
    {
        // 패널: 의상 0, 자전거 1, 소비 아이템 2 (Progress_TapPanelControl)
        GameObject[] panels = Objects(inven, "panel", 3);
        Set(inven, "panels", panels);

        // 가운데 버튼 토글 0 ~ 6 (이름이 번호), 튜토리얼에서 막는 탭 토글 (콜라이더)
        Set(inven, "wearToggles", News<UIToggle>(panels[0].transform, "", 7));
        Set(inven, "bikeToggles", News<UIToggle>(panels[1].transform, "", 7));
        UIToggle[] tabs = News<UIToggle>(inven, "tab", 3);
        foreach (UIToggle tab in tabs) tab.gameObject.AddComponent<BoxCollider>();
        Set(inven, "tutoToggles", tabs);
        var street10 = ((GameObject)Field(inven, "inventoryTutorial")).AddComponent<HomeSceneStreet10>();
        street10.gameObject.SetActive(false);
        Set(street10, "inventoryUIManager", inven);
        Fill(street10);
        ((UIGrid)Field(inven, "wearGrid")).gameObject.AddComponent<UICenterOnChild>();
        ((UIGrid)Field(inven, "bikeGrid")).gameObject.AddComponent<UICenterOnChild>();

        // 강화 재료 3개 (의상 / 자전거 재료 순서)
        Set(inven, "enchantMaterials", News<MaterialItem>(inven, "enchantMaterial", 3));

        // 능력치 게이지 6개, 총 능력치는 같은 게이지를 더한다
        GageStatInfo[] gages = News<GageStatInfo>(inven, "gage", GAGE_STATS.Length);
        for (int i = 0; i < gages.Length; i++)
        {
            Set(gages[i], "statKey", GAGE_STATS[i]);
            GameObject modifier = ((UILabel)Field(gages[i], "modifierLabel")).gameObject;
            modifier.AddComponent<TweenPosition>();
            modifier.AddComponent<TweenAlpha>();
        }
        Set(inven, "gages", gages);
        Set(Field(inven, "totalAbility"), "gages", gages);

        // 아이템 카드 프리펩: 별 5개, 선택 / 장착 / 강화·분해 / 튜토리얼 막기 표시는 꺼진 채
        var card = (ItemInfoUI)Field(inven, "itemPrefab");
        Add_Stars(card);
        card.gameObject.tag = "UIItemSlot";     // InventoryItemCheck 이 가운데를 지나는 카드를 알아봄
        card.gameObject.AddComponent<BoxCollider>();
        foreach (string mark in new[] { "selectMark", "equipButton", "itemState", "tutoEquipBlockObj" }) ((GameObject)Field(card, mark)).SetActive(false);

        // 소비 아이템: 액티브 / 패시브 슬롯과 아이템마다 카드 (소비 아이템 패널)
        var activeSlot = (ConsumableItemSlot)Field(inven, "activeItemSlot");
        var passiveSlot = (ConsumableItemSlot)Field(inven, "passiveItemSlot");
        Set(passiveSlot, "slotType", 1);
        activeSlot.transform.SetParent(panels[2].transform, false);
        passiveSlot.transform.SetParent(panels[2].transform, false);
        var consumables = (CONSUM_KEY[])Enum.GetValues(typeof(CONSUM_KEY));
        ConsumableItemUI[] cards = News<ConsumableItemUI>(panels[2].transform, "consumable", consumables.Length);
        for (int i = 0; i < cards.Length; i++) Set(cards[i], "itemKey", consumables[i]);

        // 왼쪽 팝업: 강화 / 분해 패널, 다음 단계 슬롯, 분해 슬롯 10개와 보상 3개
        var left = (InventoryLeftPopup)Field(inven, "inventoryLeftPopup");
        GameObject[] changePanels = { Child(left, "upgradePanel"), Child(left, "disassemblePanel") };
        Set(left, "changePanels", changePanels);
        Set(Field(left, "upgradeSlot"), "slotInfo", 1);
        Add_Stars(Field(left, "prevSlot"));
        Add_Stars(Field(left, "upgradeSlot"));
        DisassembleSlot[] slots = News<DisassembleSlot>(changePanels[1].transform, "disassembleSlot", 10);
        foreach (DisassembleSlot slot in slots) Add_Stars(slot);
        Set(left, "disassembleSlots", slots);
        Set(left, "disassembleRewards", News<DisassembleReward>(changePanels[1].transform, "disassembleReward", 3));

        SetUp_CashShop((CashShopPopup)Field(inven, "cashShopPopup"));
    }

    static void Add_Stars(object owner)
    {
        Set(owner, "stars", News<UISprite>((Component)owner, "star", 5));
    }
    #endregion

    #region 레이스
    static void SetUp_Race(GameObject[] roots)
    {
        var rider = roots[0].GetComponent<DownHillRider>();
        var playUI = roots[1].GetComponent<PlayUIManager>();
        var playerUI = roots[2].GetComponent<PlayerUI>();

        // DownHillRider: 고스트 데이터, 미니맵 카메라와 아이콘의 원본
        roots[0].AddComponent<GhostSaveObjMgr>();
        ((GameObject)Field(rider, "miniMapCamera")).AddComponent<MinimapCamera>();
        rider.minimapIcon.AddComponent<SpriteRenderer>();
        rider.minimapIcon.AddComponent<WorldFollow>();

        // 1P 의 HUD, 카운트다운 라벨의 트윈
        Set(playUI, "playerUIs", new PlayerUI[] { playerUI });
        GameObject countdown = ((UILabel)Field(Field(playUI, "trafficCountMgr"), "countdownLabel")).gameObject;
        countdown.AddComponent<TweenAlpha>();
        countdown.AddComponent<TweenScale>();

        // HUD: 부스터 이펙트, 터치 버튼, 아이템 라벨, 결과 화면 (레이서 줄, 별 3 개)
        Fill(((GameObject)Field(playerUI, "boostEff")).AddComponent<BoostEffectAlpha>());
        foreach (string button in new[] { "leftTouchBtn", "rightTouchBtn", "jumpTouchBtn", "brakeTouchBtn", "boosterTouchBtn" })
        {
            var go = (GameObject)Field(playerUI, button);
            go.AddComponent<UIButton>();
            go.AddComponent<BoxCollider>();
            go.AddComponent<TweenPosition>();
        }
        GameObject activeLabel = ((UILabel)Field(playerUI, "activeLabel")).gameObject;
        activeLabel.AddComponent<TweenScale>();
        activeLabel.AddComponent<TweenAlpha>();

        ResultUI resultUI = playerUI.Get_ResultUI;
        foreach (string panel in new[] { "worldResultPanel", "normalResultPanel", "freeResultPanel" })
        {
            var resultPanel = (ResultPanel)Field(resultUI, panel);
            MatchResultsBanner[] banners = News<MatchResultsBanner>(resultPanel, "MatchResultsBanner", panel == "worldResultPanel" ? 2 : 4);
            foreach (MatchResultsBanner banner in banners)
            {
                Set(banner, "raceStarts", News<UISprite>(banner, "raceStart", 3));
                Set(banner, "worldGrandVictory", Objects(banner, "worldGrandVictory", 2));
            }
            Set(resultPanel, "matchResultsBanners", banners);
        }
        // 결과 팝업들은 닫힌 채로 (보일 때 켜짐)
        foreach (string popup in new[] { "randomBoxResultUI", "noBoxResultUI" })
            ((Component)Field(resultUI, popup)).gameObject.SetActive(false);
        ((GameObject)Field(resultUI, "grandMasterResultUI")).SetActive(false);
        var noBox = (NoBoxResultUI)Field(resultUI, "noBoxResultUI");
        foreach (string panel in new[] { "losePanel", "worldLosePanel", "winPanel", "freePanel" })
            ((GameObject)Field(noBox, panel)).SetActive(false);
        var boxResult = (RandomBoxResultUI)Field(resultUI, "randomBoxResultUI");
        ((UISprite)Field(boxResult, "boxSprite")).gameObject.AddComponent<TweenAlpha>();
        Set(boxResult, "blockPanels", Objects(boxResult, "blockPanel", 3));

        // 카메라: 1P ~ 4P
        Set(roots[3].GetComponent<CameraMgr>(), "camBasePosList", News<CamBasePos>(roots[3].transform, "CamBasePos", 4));

        // 코스: 출발 위치 4 곳, 튜토리얼 트리거 묶음 (TutorialMgrPlay 가 이름으로 찾음)
        var course = roots[4].GetComponent<CourseMapInfo>();
        Transform[] starts = News<Transform>(course, "StartPosition", 4);
        for (int i = 0; i < starts.Length; i++) starts[i].localPosition = new Vector3(i * 2f, 0f, 0f);
        Set(course, "startPositions", starts);
        Child(course, "Collider_TutorialTrigger");
        // 랭크마커 (RankMarkerList 가 순서대로 번호를 붙임)
        for (int i = 0; i < 5; i++)
        {
            GameObject marker = Child(roots[5].transform, "Marker");
            marker.transform.localPosition = new Vector3(0f, 0f, (i + 1) * 100f);
            marker.layer = LayerMask.NameToLayer("RankMarker");
            marker.AddComponent<BoxCollider>().isTrigger = true;
            marker.AddComponent<RankMarkerObj>();
        }
    }

    // 라이더: 드리프트 이펙트 둘, 센서, 결승 판정 콜라이더 (튜토리얼의 연습 트리거가 셈)
    static void SetUp_Rider(GameObject root)
    {
        root.GetComponent<RaceEffectController>().driftEffect = Objects(root.transform, "driftEffect", 2);
        Add_Sensors(root, "riderSteve", root.GetComponent<RiderControll>());
        GameObject goalIn = Child(root.transform, "RiderGoalInCollider");
        goalIn.tag = "RiderGoalInCollider";
        goalIn.AddComponent<BoxCollider>().isTrigger = true;
    }

    // 라이더의 센서: 순위, 세이브 포인트 (그 라이더만 가리킴: 센서는 채워진 필드로 라이더 종류를 앎), 리셋
    static void Add_Sensors(GameObject root, string riderField, Component rider)
    {
        Set(Child(root.transform, "RankSensor").AddComponent<RankMakerCenser>(), riderField, rider);
        Set(Child(root.transform, "RespawnSensor").AddComponent<RespawnCenser>(), riderField, rider);
        Set(Child(root.transform, "ResetSensor").AddComponent<ResetSensor>(), "obj", root);
    }
    #endregion

    #region 튜토리얼
    // 튜토리얼 코스의 트리거 (코스 순서), HUD 버튼의 화살표 (PlaySceneTuto15 가 끔)
    static void SetUp_TutorialCourse(GameObject[] roots)
    {
        Transform triggers = roots[4].transform.Find("Collider_TutorialTrigger");
        PLAYSCENE_TUTO[] course = { PLAYSCENE_TUTO.TUTO00, PLAYSCENE_TUTO.TUTO15, PLAYSCENE_TUTO.TUTO17, PLAYSCENE_TUTO.TUTO18, PLAYSCENE_TUTO.TUTO20, PLAYSCENE_TUTO.TUTO26 };
        for (int i = 0; i < course.Length; i++)
        {
            GameObject go = Child(triggers, "TutoTrigger" + course[i].ToString().Substring(4));
            go.transform.localPosition = new Vector3(0f, 0f, i * 50f);
            go.AddComponent<BoxCollider>().isTrigger = true;
            go.AddComponent<PlaySceneTutoTrigger>().tutoNum = course[i];
        }
        var playerUI = roots[2].GetComponent<PlayerUI>();
        foreach (string button in new[] { "leftTouchBtn", "rightTouchBtn", "brakeTouchBtn" })
            Child(((GameObject)Field(playerUI, button)).transform, "Sprite_Arrow");
    }

    static readonly Type[] TUTO_STEPS =
    {
        typeof(PlaySceneTuto00), typeof(PlaySceneTuto01), typeof(PlaySceneTuto02Brake), typeof(PlaySceneTuto03),
        typeof(PlaySceneTuto04Left), typeof(PlaySceneTuto05LeftEnd), typeof(PlaySceneTuto06), typeof(PlaySceneTuto07RDrift),
        typeof(PlaySceneTuto08RDriftEnd), typeof(PlaySceneTuto09RightStart), typeof(PlaySceneTuto10RightEnd), typeof(PlaySceneTuto11Right),
        typeof(PlaySceneTuto12RightEnd), typeof(PlaySceneTuto13Right), typeof(PlaySceneTuto14RightEnd), typeof(PlaySceneTuto15),
        typeof(PlaySceneTuto16JumpPress), typeof(PlaySceneTuto17JumpRelease), typeof(PlaySceneTuto18), typeof(PlaySceneTuto19Skill),
        typeof(PlaySceneTuto20), typeof(PlaySceneTuto21Booster), typeof(PlaySceneTuto22Left), typeof(PlaySceneTuto23LeftEnd),
        typeof(PlaySceneTuto24Right), typeof(PlaySceneTuto25RightEnd), typeof(PlaySceneTuto26TutoEnd),
    };

    // 튜토리얼 단계: 각 필드의 오브젝트에 그 단계 (꺼진 채로), 단계 사이의 연결:
    // 00 -> 01; 15 -> 16 점프 누름, 17 이 뗌; 18 -> 1802 -> 19 스킬; 20 -> 21 스킬 연습 (착지 트리거를 가짐)
    static void SetUp_TutorialSteps(TutorialMgrPlay mgr)
    {
        var steps = new Component[TUTO_STEPS.Length];
        for (int i = 0; i < steps.Length; i++)
        {
            var go = (GameObject)Field(mgr, "playSceneTuto" + i.ToString("00"));
            go.SetActive(false);
            steps[i] = go.AddComponent(TUTO_STEPS[i]);
        }
        GameObject tuto1802Obj = Child(mgr, "playSceneTuto1802");
        tuto1802Obj.SetActive(false);
        var tuto1802 = tuto1802Obj.AddComponent<PlaySceneTuto1802>();

        Set(steps[0], "playSceneTuto01", steps[1]);
        Set(steps[15], "nextTutotialElement", steps[16].gameObject);
        Set(steps[17], "preTutorialElement", steps[16].gameObject);
        Set(steps[18], "nextTutotialElement", tuto1802Obj);
        Set(tuto1802, "nextTutotialElement", steps[19].gameObject);
        Set(steps[20], "nextTutotialElement", steps[21].gameObject);
        Set(steps[3], "drLeeSpeedTextIdx", 60002349);
        Set(steps[6], "drLeeSpeedTextIdx", 60002349);
        ((PlaySceneTuto03)steps[3]).timer = 100000f;
        ((PlaySceneTuto06)steps[6]).timer = 100000f;
        foreach (Component step in steps) Fill(step);
        Fill(tuto1802);

        // 06 의 방향 버튼 그림은 크기 트윈, 1802 의 손가락은 회전 트윈
        foreach (string img in new[] { "rightTouchBtnImg", "leftTouchBtnImg" })
            ((Component)Field(steps[6], img)).gameObject.AddComponent<TweenScale>();
        foreach (string img in new[] { "fingerImgL", "fingerImgR" })
            ((Component)Field(tuto1802, img)).gameObject.AddComponent<TweenRotation>();

        // 스킬 연습의 착지 트리거 (연습 단계 아래, 자리는 월드에 고정)
        GameObject skillTrigger = Child(steps[21], "TutoTriggerSkill");
        skillTrigger.AddComponent<BoxCollider>().isTrigger = true;
        var triggerSkill = skillTrigger.AddComponent<PlaySceneTutoTriggerSkill>();
        triggerSkill.trigger = (PlaySceneTuto21Booster)steps[21];
        triggerSkill.fixedPosition = new Vector3(-265.5f, 413.2f, 290f);
    }
    #endregion

    #region 도우미
    /// <summary>A child object, as a scene file nests it.</summary>
    static GameObject Child(Component parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    /// <summary>
    /// Gives a new script's empty references objects, as a scene file sets them (a script of the
    /// right type above it or on a scene root, else one of its own).
    /// </summary>
    static T Fill<T>(T c) where T : Component
    {
        EngineLoop.FillReferences(c);
        return c;
    }

    /// <summary>A child object with a script (its references filled), or the child's Transform.</summary>
    static T New<T>(Component parent, string name) where T : Component
    {
        GameObject go = Child(parent, name);
        return typeof(T) == typeof(Transform) ? (T)(Component)go.transform : Fill(go.AddComponent<T>());
    }

    /// <summary>count children name0, name1…, each with a script, for an array a scene file lists.</summary>
    static T[] News<T>(Component parent, string name, int count) where T : Component
    {
        return Enumerable.Range(0, count).Select(i => New<T>(parent, name + i)).ToArray();
    }

    static GameObject[] Objects(Component parent, string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => Child(parent, name + i)).ToArray();
    }

    /// <summary>Puts count child objects into a list field, as a scene file lists them.</summary>
    static void Add_Objects(object owner, string listField, int count)
    {
        ((List<GameObject>)Field(owner, listField)).AddRange(Objects((Component)owner, listField, count));
    }

    static IEnumerable<FieldInfo> Fields(object owner)
    {
        for (Type t = owner.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                yield return f;
    }

    static object Field(object owner, string name)
    {
        foreach (FieldInfo f in Fields(owner))
            if (f.Name == name) return f.GetValue(owner);
        throw new ArgumentException(owner.GetType().Name + " has no field " + name);
    }

    /// <summary>Sets a field (a number given for an enum field is its value).</summary>
    static void Set(object owner, string name, object value)
    {
        foreach (FieldInfo f in Fields(owner))
            if (f.Name == name)
            {
                f.SetValue(owner, f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, value) : value);
                return;
            }
        throw new ArgumentException(owner.GetType().Name + " has no field " + name);
    }
    #endregion
}
