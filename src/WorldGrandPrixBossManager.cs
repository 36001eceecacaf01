/*
 * Builds one boss character per entry in bossKeys under bossRoot and lays them out in a row. It
 * keeps one selected index, TargetBoss, whose setter drives all selection UI: animations,
 * prev/next buttons, race-button cost and lock state, camera position, stat gauges, map, name,
 * badge, trophy and league label. The selection changes through the prev/next buttons, through
 * clicks on bosses inside the clickable x range, and through Refresh_Start, which jumps to the
 * furthest cleared boss. Progress_RaceStart spends gold and passes the selected boss to the home
 * scene to start a race. The setter indexes characters and bossKeys, so both must be filled before
 * TargetBoss is assigned.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WorldGrandPrixBossManager : MonoBehaviour
{
    [SerializeField]
    private GameObject bossPrefab;
    [SerializeField]
    private GameObject boss01Prefab;
    [SerializeField]
    private GameObject boss02Prefab;
    [SerializeField]
    private GameObject boss03Prefab;
    /// <summary>
    /// Backing field for TargetBoss; it starts at 0, so the first assignment stops the animator of
    /// character 0.
    /// </summary>
    private int targetBossIndex;
    /// <summary>
    /// False from Awake and set true only when Progress_BossCreate finishes; Check_BossLoadFinish
    /// reports it.
    /// </summary>
    private bool bossLoaded;

    /// <summary>
    /// Positions here define each boss's index: characters[i], the layout order and every index
    /// used by TargetBoss, clicks and buttons all match this array.
    /// </summary>
    public int[] bossKeys;
    
    [HeaderAttribute("보스 생성 위치 루트")]
    [SerializeField]
    public Transform bossRoot;

    [HeaderAttribute("생성된 캐릭터들")]
    [SerializeField]
    public BossCharacterAssembly[] characters;

    [HeaderAttribute("트로피 정보")]
    [SerializeField]
    private UISprite trophySprite;
    [SerializeField]
    private UILabel leagueLabel;

    [HeaderAttribute("보스 정보 패널")]
    [SerializeField]
    private GameObject bossInfoPanel;
    [HeaderAttribute("보스 정보들")]
    [SerializeField]
    private UISprite bossBadgeSprite;
    [SerializeField]
    private UILabel bossNameLabel;

    [HeaderAttribute("보스 정보 - 맵 정보")]
    [SerializeField]
    private UITexture bossMapTexture;
    /// <summary>
    /// Indexed by the map index read from the boss table; see Get_BossMinimapTexture.
    /// </summary>
    [SerializeField]
    private Texture[] mapTextures;

    [HeaderAttribute("보스 능력치 게이지들")]
    [SerializeField]
    private UILabel bossTotalStat;
    [SerializeField]
    private GageStatInfo[] gages;    

    [HeaderAttribute("보스 클릭 가능한 구간 설정")]
    [SerializeField]
    private Transform[] canClickRect; // [0] 왼쪽 [1] 오른쪽

    [HeaderAttribute("보스 캐릭터 전환 버튼")]
    [SerializeField]
    private GameObject prevButton;
    [SerializeField]
    private GameObject nextButton;

    [HeaderAttribute("레이스 버튼 정보")]
    [SerializeField]
    private UILabel costDifferenceLabel;
    [SerializeField]
    private UILabel currentCostGold;
    [SerializeField]
    private GameObject buttonDisablePanel;


    #region 보스 전환 설정
    /// <summary>
    /// The setter is the one path that refreshes all selection UI; the getter returns the stored,
    /// already clamped index.
    /// </summary>
    private int TargetBoss
    {
        get
        {
            return targetBossIndex;
        }
        set
        {
            // The buttons are set from the value before clamping.
            prevButton.SetActive(value > 0);
            nextButton.SetActive(value < bossKeys.Length - 1);
            // Stops the previously selected boss's animation before the index moves.
            characters[targetBossIndex].Progress_Animator(false);
            targetBossIndex = value;
            // Clamps into 0..characters.Length-1; with 28 bosses, Button_NextBoss on index 27 sets
            // 28, which becomes 27 again.
            if(targetBossIndex >= characters.Length)
            {
                targetBossIndex = characters.Length - 1;
            }
            else if(targetBossIndex <=0)
            {
                targetBossIndex = 0;
            }
            // Runs after clamping because Refresh_ButtonInfo reads TargetBoss to pick the boss and
            // its cost.
            Refresh_ButtonInfo();
            // Only a boss the player has enough level to challenge plays its animation.
            if (characters[targetBossIndex].Check_ChanllengeEnoughLv())
            {
                characters[targetBossIndex].Progress_Animator(true);
            }
            Refresh_BossInfo(targetBossIndex);
        }
    }
    #endregion

    private static Dictionary<string, int> ws = null;
    private static Dictionary<string, int> wt = null;

    /// <summary>
    /// Bosses are built synchronously here, so characters is filled before Start or any button
    /// handler runs.
    /// </summary>
    private void Awake()
    {
        bossLoaded = false;
        Init_BossCreate();
    }

    private void Start()
    {
      
    }

    /// <summary>
    /// Boss 캐릭터 생성 및 데이터 부여
    /// </summary>
    public void Init_BossCreate()
    {
        // Rebuilds characters from bossKeys; name key 29000001, 29000002 or 29000003 picks
        // boss01Prefab, boss02Prefab or boss03Prefab, and any other key uses bossPrefab.
        characters = new BossCharacterAssembly[bossKeys.Length];
        GameObject createObjcet = bossPrefab;
        int nameKey = 0;
        for (int i = 0; i < bossKeys.Length; i++)
        {
            nameKey = GlobalDataManager.Get_BossNameKey(bossKeys[i]);
            if (nameKey == 29000002)
            {
                createObjcet = boss02Prefab;
            }
            else if (nameKey == 29000003)
            {
                createObjcet = boss03Prefab;
            }
            else if (nameKey == 29000001)
            {
                createObjcet = boss01Prefab;
            }
            else
            {
                createObjcet = bossPrefab;
            }
            characters[i] = Instantiate(createObjcet, bossRoot).GetComponent<BossCharacterAssembly>();
            characters[i].Init_BossData(bossKeys[i], i, this);
            // Each boss is placed from the previous one: x = offset(previous type) + previous x +
            // offset(own type). The first boss counts as OMERTAS (offset 0) at x 0. For example,
            // STEVE first gives 0+0+100 = 100, then SYNEZA next gives 100+100+200 = 400.
            KEY_CHARACTER_LIST prevType = (i == 0) ? KEY_CHARACTER_LIST.KEY_CHARACTER_OMERTAS : characters[i - 1].Get_AIData().Get_CharacterType();
            Vector3 prevPosition = (i == 0) ? Vector3.zero : characters[i - 1].transform.localPosition;
            float leftXOffset = Get_BodyOffset(prevType) + prevPosition.x + Get_BodyOffset(characters[i].Get_AIData().Get_CharacterType());

            characters[i].transform.localPosition = new Vector3(leftXOffset, 0f, 0f);
            // A Y rotation of 180 degrees turns every boss around.
            characters[i].transform.eulerAngles = new Vector3(0f, 180f, 0f);
        }
        // Selecting index 0 runs the setter once, filling the info panel and button state for the
        // first boss; the boss camera then stays hidden until Progress_StartBossManager.
        TargetBoss = 0;
        bossCamera.gameObject.SetActive(false);
    }

    /// <summary>
    /// Boss 캐릭터를 한 프레임에 하나씩 생성
    /// </summary>
    public IEnumerator Progress_BossCreate()
    {
        // Uses the same prefab choice and placement as Init_BossCreate but yields after each boss,
        // so creation spreads over one frame per boss; callers can poll Check_BossLoadFinish.
        characters = new BossCharacterAssembly[bossKeys.Length];
        GameObject createPrefab = bossPrefab;
        int nameKey = 0;
        for (int i = 0; i < bossKeys.Length; i++)
        {
            nameKey = GlobalDataManager.Get_BossNameKey(bossKeys[i]);
            if (nameKey == 29000002)
            {
                createPrefab = boss02Prefab;
            }
            else if (nameKey == 29000003)
            {
                createPrefab = boss03Prefab;
            }
            else if (nameKey == 29000001)
            {
                createPrefab = boss01Prefab;
            }
            else
            {
                createPrefab = bossPrefab;
            }

            BossCharacterAssembly created = Instantiate(createPrefab, bossRoot).GetComponent<BossCharacterAssembly>();
            characters[i] = created;
            created.Init_BossData(bossKeys[i], i, this);

            float prevX = 0f;
            KEY_CHARACTER_LIST prevType = KEY_CHARACTER_LIST.KEY_CHARACTER_OMERTAS;
            if (i > 0)
            {
                prevX = characters[i - 1].transform.localPosition.x;
                prevType = characters[i - 1].Get_AIData().Get_CharacterType();
            }
            float xPosition = Get_BodyOffset(prevType) + prevX + Get_BodyOffset(created.Get_AIData().Get_CharacterType());

            created.transform.localPosition = new Vector3(xPosition, 0f, 0f);
            created.transform.eulerAngles = new Vector3(0f, 180f, 0f);
            yield return null;
        }
        TargetBoss = 0;
        bossCamera.gameObject.SetActive(false);
        // Set only after the last boss is placed and the first one selected, so true means every
        // slot in characters is filled.
        bossLoaded = true;
    }

    /// <summary>
    /// 보스 생성 완료 여부
    /// </summary>
    public bool Check_BossLoadFinish()
    {
        return bossLoaded;
    }

    /// <summary>
    /// 보스 초기화 데이터
    /// </summary>
    public void Refresh_Start()
    {
        // Selection starts at the furthest cleared boss, then every character reloads its data;
        // the setter's button and info refresh runs before Refresh_Boss.
        TargetBoss = Get_ClearBossData();
        Refresh_Boss();
    }

    /// <summary>
    /// 클리어한 보스의 인덱스 (keys)
    /// </summary>
    private int Get_ClearBossData()
    {
        // Scans every key and keeps the last cleared index rather than the first; if indices 0 and
        // 3 are cleared the result is 3, and if none is cleared it is 0.
        CharacterDB characterDB = ItemDB.Get_CharacterDB();
        int clearArea = 0;
        for (int i = 0; i < bossKeys.Length; i++)
        {
            if (characterDB.Check_BossClear(bossKeys[i]))
            {
                clearArea = i;
            }
        }
        return clearArea;
    }

    /// <summary>
    /// 캐릭터의 머리 Offset - UI 상 원근 문제 해결
    /// </summary>
    private float Get_BodyOffset(KEY_CHARACTER_LIST chracterType)
    {
        // MARIE also gets 100, and any type not listed adds nothing to the spacing.
        switch (chracterType)
        {
            case KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE:
                return 100;
            case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA:
                return 200;
            case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE:
                return 100;
            default:
                break;
        }
        return 0;
    }

    /// <summary>
    /// Boss 미니맵 이미지
    /// </summary>
    private Texture Get_BossMinimapTexture(int bossKey)
    {


        // Map index 0 through 9 picks the texture at the same index, and any other value falls
        // back to mapTextures[0]; the array needs an entry for every index reached, or the lookup
        // throws IndexOutOfRangeException.
        WorldGrandPrixBossData worldBossData = TableManager.GetInstance().GetWorldGrandPrixBossData(bossKey);
        switch(worldBossData.Get_MapIndex())
        {
            case 0:
                return mapTextures[0];
            case 1:
                return mapTextures[1];
            case 2:
                return mapTextures[2];
            case 3:
                return mapTextures[3];
            case 4:
                return mapTextures[4];
            case 5:
                return mapTextures[5];
            case 6:
                return mapTextures[6];
            case 7:
                return mapTextures[7];
            case 8:
                return mapTextures[8];
            case 9:
                return mapTextures[9];
            default:
                break;
        }
        return mapTextures[0];

    }

    /// <summary>
    /// 배지 이미지 정보
    /// </summary>
    private string Get_BadgeName(int bossIndex)
    {
        // Returns a badge sprite name and, as a side effect, sets the trophy sprite and league
        // label for the same boss.
        int key = bossKeys[bossIndex];
        string preName = "Icon";
        string order = "1";
        string medalType = "Bronze";
        // The medal comes from key modulo 3: remainder 0 gives Bronze, 2 gives Silver and 1 gives
        // Gold; 29000023 % 3 = 1 gives Gold, and with order "2" the result is "Icon_2_Gold".
        switch (key % 3)
        {
            case 0:
                medalType = "Bronze";
                break;
            case 2:
                medalType = "Silver";
                break;
            case 1:
                medalType = "Gold";
                break;
            default:
                break;
        }

        // Keys come in groups of three per order, with higher keys getting lower order numbers;
        // 29000001 alone is order "10", and any unlisted key keeps order "1".
        switch (key)
        {
            case 29000026:
            case 29000027:
            case 29000028:
                order = "1";
                break;
            case 29000023:
            case 29000024:
            case 29000025:
                order = "2";
                break;
            case 29000020:
            case 29000021:
            case 29000022:
                order = "3";
                break;
            case 29000017:
            case 29000018:
            case 29000019:
                order = "4";
                break;
            case 29000014:
            case 29000015:
            case 29000016:
                order = "5";
                break;
            case 29000011:
            case 29000012:
            case 29000013:
                order = "6";
                break;
            case 29000008:
            case 29000009:
            case 29000010:
                order = "7";
                break;
            case 29000005:
            case 29000006:
            case 29000007:
                order = "8";
                break;
            case 29000002:
            case 29000003:
            case 29000004:
                order = "9";
                break;
            case 29000001:
                order = "10";
                break;
        }
        trophySprite.spriteName = string.Format("Icon_{0}_Trophy", order);
        trophySprite.MakePixelPerfect();

        // The text key is a base per league plus a map-based step; order "5" gives 60002318, and
        // map index 4 adds 1 for 60002319.
        leagueLabel.TextKey = Get_LeagueTextKey(order) + Get_LeaguePluseKey(key);

        // 29000001 would get Bronze from its remainder of 0; this returns the Gold badge for it
        // instead.
        if (key == 29000001)
        {
            return "Icon_10_Gold";
        }

        return string.Format("{0}_{1}_{2}", preName, order, medalType);

    }

    /// <summary>
    /// Maps orders 1–3, 4–6, 7–9 and 10 to league names; any other order gives an empty string.
    /// </summary>
    private string Get_LeagueText(string leagueKey)
    {
        switch(leagueKey)
        {
            case "1":
            case "2":
            case "3":
                return "AMATEUR";
            case "4":
            case "5":
            case "6":
                return "PRO";
            case "7":
            case "8":
            case "9":
                return "CHAMPIONS";
            case "10":
                return "GRAND MASTER";
        }
        return "";
    }
    /// <summary>
    /// Uses the same grouping as Get_LeagueText but returns text keys; an unknown order gives 0.
    /// </summary>
    private int Get_LeagueTextKey(string leagueKey)
    {
        switch (leagueKey)
        {
            case "1":
            case "2":
            case "3":
                return 60002315;
            case "4":
            case "5":
            case "6":
                return 60002318;
            case "7":
            case "8":
            case "9":
                 return 60002321;

            case "10":
                return 60002367;
        }
        return 0;
    }

    /// <summary>
    /// Follows the medal's remainder rule, 0 to "3rd", 2 to "2nd" and 1 to "1st", with 29000001
    /// fixed to "Master".
    /// </summary>
    private string Get_LeagueRankText(int key)
    {
        if (key == 29000001)
        {
            return "Master";
        }

        switch (key % 3)
        {
            case 0:
                return "3rd";
            case 2:
                return "2nd";
            default:
                break;
        }
        return "1st";
    }

    private int Get_LeaguePluseKey(int key)
    {
        WorldGrandPrixBossData worldBossData = TableManager.GetInstance().GetWorldGrandPrixBossData(key);
        // Map indices 0–2 add 0, 3–5 add 1 and 6–8 add 2; index 9 and any other value add 0.
        switch( worldBossData.Get_MapIndex())
        {
            case 0:
            case 1:
            case 2:
                return 0;
            case 3:
            case 4:
            case 5:
                return 1;
            case 6:
            case 7:
            case 8:
                return 2;
            case 9:
                return 0;
        }
        return 0;
    }

    /// <summary>
    /// 보스 능력치를 부여
    /// </summary>
    private void Refresh_Boss()
    {
        for (int i = 0; i < characters.Length; i++)
        {
            characters[i].Refresh_Data();
        }
    }
    #region 보스 정보 노출 UI 갱신 부분
    [HeaderAttribute("제어 카메라")]
    [SerializeField]
    private Transform bossCamera;
    /// <summary>
    /// 캐릭터 전환에 따른 화면 오프셋 조정
    /// </summary>
    private void Refresh_BossCameraPosition(int bossIndex)
    {
        // Moves the camera to the selected boss's world x, keeping y and z, so selection slides
        // the view sideways.
        float targetXPosition = characters[bossIndex].transform.position.x;
        bossCamera.position = new Vector3(targetXPosition, bossCamera.position.y, bossCamera.position.z);
    }

    /// <summary>
    /// 보스 능력치 정보 변경
    /// </summary>
    private void Refresh_BossGage(int bossIndex)
    {
        // Reads stats from the AI table by boss key; gauges 0–5 take the six indices in this fixed
        // order, so gages needs at least six entries.
        AIData aiData = TableManager.GetInstance().GetAIData(bossKeys[bossIndex]);

        gages[0].Refresh_AIStat(aiData.iSpeedIdx);
        gages[1].Refresh_AIStat(aiData.iZToHIdx);
        gages[2].Refresh_AIStat(aiData.runSpeedIndex);
        gages[3].Refresh_AIStat(aiData.jumpIndex);
        gages[4].Refresh_AIStat(aiData.maxBoosterIndex);
        gages[5].Refresh_AIStat(aiData.boosterChargeIndex);

        // The total is only the speed index times six; iSpeedIdx 4 shows "24".
        int stat = aiData.iSpeedIdx * 6;
        bossTotalStat.text = stat.ToString();
    }

    /// <summary>
    /// 보스 정보 UI 갱신
    /// </summary>
    private void Refresh_BossInfo(int bossIndex)
    {
        Refresh_BossCameraPosition(bossIndex);
        Refresh_BossGage(bossIndex);

        // UI
        bossMapTexture.mainTexture = Get_BossMinimapTexture(bossKeys[bossIndex]);

        bossNameLabel.TextKey = GlobalDataManager.Get_BossNameKey(bossKeys[bossIndex]);
        // Get_BadgeName also rewrites the trophy and league label, so each selection refreshes
        // those too.
        bossBadgeSprite.spriteName = Get_BadgeName(bossIndex);
        bossBadgeSprite.MakePixelPerfect();
    }
    #endregion


    public void Progress_StartBossManager()
    {
        bossCamera.gameObject.SetActive(true);
    }

    private void Refresh_ButtonInfo()
    {
        int userCostGold = ItemDB.Get_CharacterDB().Get_FinalGold();
        // A cleared boss costs a flat 2000; otherwise the character's challenge cost applies.
        int targetBossCost = characters[TargetBoss].Check_BossIsCleared() ? 2000 : characters[TargetBoss].Get_ChanllengeCost();
        currentCostGold.text = targetBossCost.ToString();
        bool canChallenge = Check_CanChallenge(targetBossCost);
        // The disable panel covers the race button unless the level, gold and key-clear checks in
        // Check_CanChallenge all pass.
        buttonDisablePanel.SetActive(!canChallenge);

        bool isEnoughGold = Check_EnoughMoneyType(targetBossCost);
        costDifferenceLabel.gameObject.SetActive(!isEnoughGold);
        if (!isEnoughGold)
        {
            // Shows the shortfall; a cost of 2000 with 1500 gold shows "-500".
            costDifferenceLabel.text = string.Format("-{0}", (targetBossCost - userCostGold));
        }
    }
    private bool Check_CanChallenge(int challengeCost)
    {
        bool isEnoughLv = characters[TargetBoss].Check_ChanllengeEnoughLv();
        bool isEnoughMoney = ItemDB.Check_EnoughMoneyType(TYPE_KEY.RESOURCE_GOLD, challengeCost);
        // Needs the boss key one above the selected key to be cleared; selecting 29000025 checks
        // 29000026.
        bool isPrevBossClear = ItemDB.Get_CharacterDB().Check_BossClear(bossKeys[TargetBoss] + 1);
        return isEnoughLv && isEnoughMoney && isPrevBossClear;

    }

    private bool Check_EnoughMoneyType(int challengeCost)
    {
        return ItemDB.Check_EnoughMoneyType(TYPE_KEY.RESOURCE_GOLD, challengeCost);
    }

    /// <summary>
    /// 보스 ui 클릭 가능하다
    /// </summary>
    /// <param name="bossPosition"> 보스 Transform </param>
    /// <returns> 클릭 가능하다 </returns>
    public bool Check_BossInposition(Transform bossPosition)
    {
        // Inclusive world-x range between the two markers; y and z are not checked.
        if (canClickRect[0].position.x <= bossPosition.position.x && bossPosition.position.x <= canClickRect[1].position.x)
        {
            return true;
        }
        return false;
    } 

    /// <summary>
    /// 보스 ui 클릭
    /// </summary>
    /// <param name="bossIndex">캐릭터 인덱스 </param>
    public void Progress_BossClick(int bossIndex)
    {
        Transform targetBossT = characters[bossIndex].transform;
        // Clicks on bosses outside the range do nothing; an accepted click selects the boss and
        // opens the info panel.
        if (Check_BossInposition(targetBossT))
        {
            TargetBoss = bossIndex;
            bossInfoPanel.SetActive(true);
        }
    }

    /// <summary>
    /// 보스 도전 실행
    /// </summary>
    public void Progress_RaceStart()
    {

        WorldGrandPrixBossData worldBossData = characters[TargetBoss].Get_WorldBossData();
        // Same cost rule as Refresh_ButtonInfo, but the uncleared cost comes from
        // iChallengeCostVal; with too little gold the method returns without spending or starting
        // anything.
        int targetBossCost = characters[TargetBoss].Check_BossIsCleared() ? 2000 : worldBossData.iChallengeCostVal;
        if (ItemDB.Get_CharacterDB().Get_FinalGold() < targetBossCost)
        {
            return;
        }

        // The money type comes from iChallengeCost and the amount is the cost computed above.
        ItemDB.Process_SpendMoneyType(worldBossData.iChallengeCost, targetBossCost);
        GlobalDataManager.GetInstance().iEnemyCharIdx = bossKeys[TargetBoss];
        // The VS start runs after the enemy index is stored but before the next race map and world
        // index are set.
        HomeScene.Instance.Progress_StartWorldGrandPrixVS();
        HomeScene.Instance.SetNexRaceMap = worldBossData.Get_MapName();
        GameStruct.Instance.woldIndex = worldBossData.iBossID;
        
    }

    public void Button_Close()
    {
        bossCamera.gameObject.SetActive(false);
    }

    public void Button_NextBoss()
    {
        // The click sound plays only while the index is below 27; the increment always goes
        // through the clamping setter.
        if (TargetBoss < 27)
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        }
        TargetBoss++;
    }

    public void Button_PrevBoss()
    {
        if (TargetBoss > 0)
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        }
        // At index 0 this sets -1 without a sound, and the setter clamps it back to 0.
        TargetBoss--;
    }
}
