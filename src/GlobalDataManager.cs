/*
 * Keeps cross-scene state in a persistent singleton: the selected character, the enemy index, the
 * next chapter and stage, and the display language. The character is a static field, so the static
 * name and portrait helpers read it without an instance, while the other values live on the
 * component that GetInstance finds or creates. Boss names and name keys are chosen from the map
 * index of a boss table row. The language comes from saved user data, filled from the device
 * language when it is unset.
 */
using UnityEngine;
using MarchingBytes;
using System.Security.Cryptography;
using UnityEngine.Networking;
using UnityEngine.Purchasing;

// 씬간 유지되는 전역변수들을 저장해둘수 있는 매니저
public class GlobalDataManager : MonoBehaviour
{
    private static GlobalDataManager inst = null;

    /// <summary>
    /// Returns null outside play mode. In play mode it reuses the cached instance, or else finds
    /// one in the scene, or else adds one to a new GameObject, whose Awake then sets inst and calls
    /// DontDestroyOnLoad.
    /// </summary>
    public static GlobalDataManager GetInstance()
    {
        if (inst == null && Application.isPlaying)
        {
            inst = FindObjectOfType(typeof(GlobalDataManager)) as GlobalDataManager;
            if (inst == null)
            {
                GameObject go = new GameObject("GlobalDataManager");
                inst = go.AddComponent<GlobalDataManager>();
            }
        }
        return inst;
    }

    /// <summary>
    /// Static, so the selection outlives any one component; it defaults to STEVE.
    /// </summary>
    private static KEY_CHARACTER_LIST eCharacterName = KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE;

    public int iEnemyCharIdx; // 현재 맵 인덱스
    public bool goNextStage; // 이동되어야할 스테이지 +1

    // 이동되어야할 스테이지
    public int nextChapter;
    public int nextStage;

    public string miniMapName;

    // 현재 선택된 언어
    public  ELANGUAGE language;

    // 유저 데이터
    UserData userData;
    void Awake()
    {
        inst = this;
        DontDestroyOnLoad(this.gameObject);
    }

    // 파일 이름을 위한 캐릭터 이름 ( enum -> string )
    public static string Get_CharacterEnName()
    {
        return Get_CharacterEnName((int)eCharacterName);
    }

    // 파일 이름을 위한 캐릭터 이름 ( enum -> string )
    public static string Get_CharacterEnName(int bodyID)
    {
        // Any body ID other than the three characters falls back to STEVE.
        switch (bodyID)
        {
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE:
                return "STEVE";
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA:
                return "SYNEZA";
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE:
                return "MARIE";
        }
        return "STEVE";
    }

    // 캐릭터이름의 키 (int)
    public static int Get_CharacterNameKey()
    {
        return (int)eCharacterName;
    }

    // 현재 캐릭터 이름
    public KEY_CHARACTER_LIST Get_CharacterNameEnum
    {
        get { return eCharacterName; }
    }

    // 현재 캐릭터 이름 설정
    public KEY_CHARACTER_LIST Set_CharacterEnum
    {
        set { eCharacterName = value; }
    }

    // 체크하고자 하는 이름이 현재 이름인지 체크
    public bool Check_Character(KEY_CHARACTER_LIST checkCharacter)
    {
        return eCharacterName == checkCharacter;
    }

    // 포트레이트 스프라이트 (파일 이름)
    public static string Get_PortraitString()
    {
        if (eCharacterName == KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE)
        {
            return "Character_Select_Steve";
        }
        else if (eCharacterName == KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA)
        {
            return "Character_Select_Syneza";

        }
        else if (eCharacterName == KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE)
        {
            return "Character_Select_Marie";
        }

        return string.Empty;
    }

    public static string Get_PortraitString(int bodyID)
    {

        switch (bodyID)
        {
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE:
                return "Character_Select_Steve";
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA:
                return "Character_Select_Syneza";
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE:
                return "Character_Select_Marie";
        }

        // Unlike the name lookup, an unknown ID yields an empty string rather than a STEVE
        // default.
        return string.Empty;
    }

    // 월드맵 정보를 반환한다.
    public static string Get_WorldMap()
    {
        // Reads the static inst directly instead of calling GetInstance, so a manager must already
        // exist.
        WorldGrandPrixBossData bossData = TableManager.GetInstance().GetWorldGrandPrixBossData(inst.iEnemyCharIdx);

        return bossData.Get_MapName();
    }

    // 보스 이름을 반환한다.(전체)
    public static string Get_BossName(int bossIndex)
    {
        // 보스맵 인덱스로 월드맵 테이블에 접속
        WorldGrandPrixBossData bossData = TableManager.GetInstance().GetWorldGrandPrixBossData(bossIndex);

        // Switches on the row's map index, not on bossIndex, so boss indices that share a map give
        // the same name. Map indices outside 0 to 9 fall back to Calos.
        switch (bossData.Get_MapIndex())
        {
            case 0:
                return "Calos";
            case 1:
                return "Momoco";
            case 2:
                return "Mariano";
            case 3:
                return "Enzo";
            case 4:
                return "Kevin";
            case 5:
                return "Sir. Wiliam";
            case 6:
                return "Lisa";
            case 7:
                return "Silva";
            case 8:
                return "Max";
            case 9:
                return "HarryPaper";
        }

        return "Calos";
    }

    // 보스 이름을 반환한다.(전체)
    public static int Get_BossNameKey(int bossIndex)
    {
        // 보스맵 인덱스로 월드맵 테이블에 접속
        WorldGrandPrixBossData bossData = TableManager.GetInstance().GetWorldGrandPrixBossData(bossIndex);

        // For map index n the key is 29000010 minus n. For example, map 3 gives 29000007. Outside
        // 0 to 9 the result is the same as map 0.
        switch (bossData.Get_MapIndex())
        {
            case 0:
                return 29000010;
            case 1:
                return 29000009;
            case 2:
                return 29000008;
            case 3:
                return 29000007;
            case 4:
                return 29000006;
            case 5:
                return 29000005;
            case 6:
                return 29000004;
            case 7:
                return 29000003;
            case 8:
                return 29000002;
            case 9:
                return 29000001;
        }

        return 29000010;
    }

    // 보스 이름을 반환한다.(전체)
    public static int Get_BossNameKey()
    {
        return Get_BossNameKey(GetInstance().iEnemyCharIdx);
    }

    // 보스 이름을 반환한다.(전체)
    public static string Get_BossName()
    {
        return Get_BossName(GetInstance().iEnemyCharIdx);
    }

    /// <summary>
    /// Computes the stage after the given one, with stages 0 to 4 per chapter and chapters 0 to 9.
    /// For example, chapter 2 stage 1 gives chapter 2 stage 2, and chapter 2 stage 4 gives chapter
    /// 3 stage 0. Chapter 9 stage 4 would lead to chapter 10, so it is clamped back to chapter 9
    /// stage 4, and the last stage points to itself.
    /// </summary>
    public void Set_CurrentChapterAndStage(int tChapter, int tStage) 
    {
        if (tStage + 1 > 4)
        {
            nextStage = 0;
            nextChapter = tChapter + 1;
            if (nextChapter > 9)
            {
                nextStage = 4;
                nextChapter = 9;
            }
        }
        else
        {
            nextStage = tStage + 1;
            nextChapter = tChapter;
        }
    }

    // 이전 다음 스테이지의 정보를 자동으로 보여줄지 말지
    public bool Check_PrevNextMapShow()
    {
        return goNextStage;
    }

    // 다음 스테이지 정보(챕터)
    public int Get_NextChapterIndex()
    {
        return this.nextChapter;
    }

    // 다음 스테이지 정보(스테이지)
    public int Get_NextStageIndex()
    {
        return this.nextStage;
    }

    /// <summary>
    /// Fetches the user data once and caches it. If the stored language is NONE, the device
    /// language is written into the user data first, so later calls return that saved value.
    /// </summary>
    public ELANGUAGE Get_Language()
    {
        if (userData == null)
        {
            userData = ItemDB.Get_UserData();
        }

        if (userData.Check_Language (ELANGUAGE.NONE))
        {
            userData.Set_Language(Get_SystemLanguage());
        }

        return userData.Get_Language();
    }

    /// <summary>
    /// Maps the device language to a text language; any language not listed here falls back to
    /// English.
    /// </summary>
    public ELANGUAGE Get_SystemLanguage()
    {
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Korean:
                return ELANGUAGE.KRText;
            case SystemLanguage.English:
                return ELANGUAGE.ENText;
            case SystemLanguage.ChineseSimplified:
                return ELANGUAGE.CHSText;
            case SystemLanguage.ChineseTraditional:
                return ELANGUAGE.CHTText;
            case SystemLanguage.Japanese:
                return ELANGUAGE.JPNText;
            case SystemLanguage.Danish:
                return ELANGUAGE.DANText;
            case SystemLanguage.Italian:
                return ELANGUAGE.ITAText;
            case SystemLanguage.Norwegian:
                return ELANGUAGE.NORText;
            case SystemLanguage.Swedish:
                return ELANGUAGE.SVText;
            case SystemLanguage.Portuguese:
                return ELANGUAGE.PTRText;
            case SystemLanguage.Russian:
                return ELANGUAGE.RUSText;
            case SystemLanguage.Vietnamese:
                return ELANGUAGE.VIEText;
            case SystemLanguage.German:
                return ELANGUAGE.DEText;
            case SystemLanguage.Spanish:
                return ELANGUAGE.ESText;
            case SystemLanguage.French:
                return ELANGUAGE.FrenchText;
            case SystemLanguage.Thai:
                return ELANGUAGE.THText;
            default:
                return ELANGUAGE.ENText;
        }
    }
}
