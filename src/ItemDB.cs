using UnityEngine;

/// <summary>
/// The player's saved data: one CharacterDB per playable body (dBPackSteve, dBPackSyneza,
/// dBPackMarie) and the account's UserData, all static so every scene sees the same state. The
/// static methods work on the character GlobalDataManager has chosen. Progress_Save writes
/// everything to PlayerPrefs as JSON; Set_Load reads it back once per run, after which the live
/// state is kept, so the scenes that call it keep each other's changes and references.
/// </summary>
public partial class ItemDB
{
    // PlayerPrefs 키 (캐릭터는 뒤에 STEVE / SYNEZA / MARIE)
    private const string SAVE_KEY_USERDATA = "ItemDB_UserData";
    private const string SAVE_KEY_CHARACTER = "ItemDB_";

    // 레이스 튜토리얼이 끝난 튜토리얼 버전 (PlaySceneTuto26TutoEnd)
    private const int TUTORIAL_VERSION_RACE = 1;

    // 캐릭터 데이터
    public static CharacterDB dBPackSteve = null;
    public static CharacterDB dBPackSyneza = null;
    public static CharacterDB dBPackMarie = null;

    // 유저 설정 데이터
    public static UserData userData = null;

    private static bool isLoaded = false;

    #region Save / Load

    /// <summary>
    /// Reads the saved data the first time it is called in a run. A new player gets default
    /// settings and no character data until Init_CharBasicDataInsert.
    /// </summary>
    public static void Set_Load()
    {
        if (isLoaded) return;
        isLoaded = true;

        string userJson = PlayerPrefs.GetString(SAVE_KEY_USERDATA, string.Empty);
        userData = null;
        if (!string.IsNullOrEmpty(userJson))
        {
            try
            {
                userData = JsonUtility.FromJson<UserData>(userJson);
            }
            catch (System.Exception e)
            {
                Debug.LogError("ItemDB Set_Load UserData Error : " + e.Message);
            }
        }
        if (userData == null)
        {
            userData = new UserData();
        }

        dBPackSteve = Load_CharacterDB((int)KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE);
        dBPackSyneza = Load_CharacterDB((int)KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA);
        dBPackMarie = Load_CharacterDB((int)KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE);

        // 저장된 사운드, 그래픽 설정 적용
        userData.Progress_ApplySettings();
    }

    /// <summary>
    /// Writes the settings and every existing character to PlayerPrefs.
    /// </summary>
    public static void Progress_Save()
    {
        // Loads first, so a save before any load cannot overwrite the stored data with empty state.
        Set_Load();

        PlayerPrefs.SetString(SAVE_KEY_USERDATA, JsonUtility.ToJson(userData));

        Save_CharacterDB(dBPackSteve);
        Save_CharacterDB(dBPackSyneza);
        Save_CharacterDB(dBPackMarie);

        PlayerPrefs.Save();
    }

    private static CharacterDB Load_CharacterDB(int bodyID)
    {
        string json = PlayerPrefs.GetString(Get_SaveKey(bodyID), string.Empty);
        if (string.IsNullOrEmpty(json)) return null;

        try
        {
            return CharacterDB.Create_FromSaveJson(json);
        }
        catch (System.Exception e)
        {
            Debug.LogError("ItemDB Set_Load CharacterDB Error : " + bodyID + " " + e.Message);
            return null;
        }
    }

    private static void Save_CharacterDB(CharacterDB characterDB)
    {
        if (characterDB == null) return;
        PlayerPrefs.SetString(Get_SaveKey(characterDB.bodyID), characterDB.Get_SaveJson());
    }

    private static string Get_SaveKey(int bodyID)
    {
        return SAVE_KEY_CHARACTER + GlobalDataManager.Get_CharacterEnName(bodyID);
    }

    #endregion

    #region Character

    /// <summary>
    /// A new player's starting data: a level 1 CharacterDB with the starting money for every body
    /// that has none yet. Existing characters are left as they are.
    /// </summary>
    public static void Init_CharBasicDataInsert()
    {
        Set_Load();

        if (dBPackSteve == null) dBPackSteve = CharacterDB.Create_NewCharacter((int)KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE);
        if (dBPackSyneza == null) dBPackSyneza = CharacterDB.Create_NewCharacter((int)KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA);
        if (dBPackMarie == null) dBPackMarie = CharacterDB.Create_NewCharacter((int)KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE);
    }

    /// <summary>
    /// The data of the character GlobalDataManager has chosen; null while a new player has none.
    /// </summary>
    public static CharacterDB Get_CharacterDB()
    {
        Set_Load();
        return Get_DBPack(GlobalDataManager.Get_CharacterNameKey());
    }

    private static CharacterDB Get_DBPack(int bodyID)
    {
        switch (bodyID)
        {
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE: return dBPackSteve;
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA: return dBPackSyneza;
            case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE: return dBPackMarie;
        }
        return null;
    }

    // 플레이 중인 캐릭터의 레벨 (데이터가 없으면 1)
    public static int Get_CharacterLv()
    {
        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null) return 1;
        return characterDB.Get_Level();
    }

    // 캐릭터를 하나라도 가지고 있는지
    public static bool Check_UserHaveCharacter()
    {
        return Get_UserData().ownedCharacterList.Count > 0;
    }

    public static UserData Get_UserData()
    {
        Set_Load();
        return userData;
    }

    #endregion

    #region Money

    /// <summary>
    /// A cost of 0 or less is always enough (the ad box costs nothing).
    /// </summary>
    public static bool Check_EnoughMoneyType(TYPE_KEY type, int amount)
    {
        if (amount <= 0) return true;

        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null) return false;

        return characterDB.Get_Money((int)type) >= amount;
    }

    /// <summary>
    /// Spends the amount, saves and returns true; more than is held (or a negative amount) is
    /// refused, returns false and changes nothing.
    /// </summary>
    public static bool Process_SpendMoneyType(TYPE_KEY type, int amount)
    {
        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null) return false;

        if (!characterDB.Process_SpendMoney((int)type, amount)) return false;
        Progress_Save();
        return true;
    }

    /// <summary>
    /// Adds the amount to the playing character and saves, so a purchase is kept at once. The flag
    /// is the callers' (true only from the daily finish); nothing here reads it.
    /// </summary>
    public static void Progress_ObtainMoneyType(TYPE_KEY type, int amount, bool bFlag)
    {
        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null)
        {
            Debug.LogError("ItemDB Progress_ObtainMoneyType CharacterDB null Error");
            return;
        }

        characterDB.Progress_ObtainMoney((int)type, amount);
        Progress_Save();
    }

    #endregion

    #region Item

    /// <summary>
    /// Gives one of the item; returns the uID of the new owned copy, or 0 when none is made.
    /// </summary>
    public static int Set_ObtainItem(int itemID)
    {
        return Set_ObtainItem(itemID, 1);
    }

    /// <summary>
    /// Gives count of the item by its table id and saves: money and exp items go to the character's
    /// money and exp, equipment becomes owned copies, anything else is counted. Returns the uID of
    /// the last new owned copy, or 0 when none is made.
    /// </summary>
    public static int Set_ObtainItem(int itemID, int count)
    {
        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null)
        {
            Debug.LogError("ItemDB Set_ObtainItem CharacterDB null Error");
            return 0;
        }

        int uID = characterDB.Progress_ObtainItem(itemID, count);
        Progress_Save();
        return uID;
    }

    // 보유 아이템 삭제 (분해) 후 저장
    public static void Set_DeleteItem(int uID)
    {
        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null) return;

        characterDB.Progress_DeleteItem(uID);
        Progress_Save();
    }

    public static bool Check_EnoughMaterial(ENCHANT_KEY material, int amount)
    {
        if (amount <= 0) return true;

        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null) return false;

        return characterDB.Get_StackCount((int)material) >= amount;
    }

    /// <summary>
    /// Takes the materials and saves; when fewer are held nothing is taken.
    /// </summary>
    public static void Progress_SpendMaterial(int itemID, int amount)
    {
        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null) return;

        if (!characterDB.Process_SpendStackItem(itemID, amount))
        {
            Debug.LogWarning("ItemDB Progress_SpendMaterial not enough : " + itemID + " x" + amount);
            return;
        }
        Progress_Save();
    }

    #endregion

    #region Tutorial

    public static bool Check_TutorialFinished_All()
    {
        return Get_UserData().isTutorialFinished;
    }

    // 레이스 튜토리얼 완료 여부
    public static bool Check_TutorialFinished_Race()
    {
        UserData data = Get_UserData();
        return data.isTutorialFinished || data.tutorialVersion >= TUTORIAL_VERSION_RACE;
    }

    /// <summary>
    /// Marks every tutorial finished (skip) and saves.
    /// </summary>
    public static void Set_FinishedTutorial()
    {
        Get_UserData().isTutorialFinished = true;
        Progress_Save();
    }

    /// <summary>
    /// Records the tutorial step reached and saves at once, so quitting during a step keeps it.
    /// The version only moves forward: an earlier step shown again does not take it back.
    /// </summary>
    public static void Set_TutorialVersion(int version)
    {
        UserData data = Get_UserData();
        if (version > data.tutorialVersion)
        {
            data.tutorialVersion = version;
        }
        Progress_Save();
    }

    #endregion
}
