/*
 * Loads the game's data tables from Unity Resources into dictionaries held by one persistent
 * MonoBehaviour, and answers lookups and fixed mappings from them. Awake runs the loaders one
 * after another. Most loaders wrap the raw JSON array in an object so JsonUtility can parse it,
 * copy each row into a runtime data object and file it under its key. Some steps depend on earlier
 * ones: look-out rows are dropped unless the item table already holds that ID, and durability is
 * patched from other item rows only after the whole item table is in. Most getters return null,
 * zero or an empty value for unknown keys, and the task helpers switch on three-digit task codes
 * whose digits select character, room and subject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Singleton that loads every data table once in Awake and then serves read-only lookups. The
/// public dictionaries are filled only during Awake. The ID-keyed dictionaries key their rows by
/// the row ID, so a duplicate ID in such a data file makes Dictionary.Add throw and stops loading
/// of that table and of every table after it. The random box table instead groups its rows by box
/// ID, and the enchant/disassemble table is keyed by grade and type.
/// </summary>
public class TableManager : MonoBehaviour
{
    /// <summary>
    /// Set through Set_PlayMode and read by Get_PlayMode; no loader touches it, so it keeps its
    /// inspector value until set.
    /// </summary>
    public PLAY_MODE                                ePlayMode;
    /// <summary>
    /// Overwritten with PLATFORM.MOBILE by Init_Platform during Awake, so any inspector value is
    /// replaced before Check_Platform can read it.
    /// </summary>
    public PLATFORM                                 platform;

    /// <summary>
    /// Shared instance reference, assigned in Awake and GetInstance and read by the static helpers
    /// through GetInstance.
    /// </summary>
    private static TableManager inst = null;

    #region dirPath
    /// <summary>
    /// Paths for Resources.Load: relative to a Resources folder and given without file extension.
    /// Each data path names a TextAsset holding a JSON array, except the key table, which holds an
    /// object.
    /// </summary>
    private const string DIR_KEY = "Data/KeyData";
    private const string DIR_LANGUAGE = "Data/LanguageData";
    private const string DIR_WORK = "Data/WorkData";
    private const string DIR_TRANING = "Data/TraningData";
    private const string DIR_ITEMDATA = "Data/ItemData";
    private const string DIR_ITEMLOOKOUT_DATA = "Data/ItemLookOutData";
    private const string DIR_ITEM_ENCHANT_DATA = "Data/ItemEnchant";

    private const string DIR_TEXTLISTDATA = "Data/TextData";
    private const string DIR_LOCALIZATIONDATA = "Data/LocalizationText";
    private const string DIR_LEVELUPINFODATA = "Data/LevelUpInfoData";
    private const string DIR_CHARACTERTASK_DATA = "Data/CharacterTaskData";
    private const string DIR_SHOPITEMLISTDATA_DATA = "Data/ShopItemListData";
    private const string DIR_RANDOM_BOX_DATA = "Data/RandomBox";
    private const string DIR_REWARD_DATA = "Data/Reward";

    private const string DIR_SKILL_BUY_POINT_DATA = "Data/SkillBuyPoint";
    private const string DIR_LVPERSTAT_Data = "Data/LvPerStat";
    private const string DIR_INDEXPER_INGAME_STAT_DATA = "Data/IndexPerInGameStat";

    private const string DIR_WORLDGRANDPRIX_BOSS_DATA = "Data/WorldGrandPrixBoss";
    private const string DIR_BOSS_LOOKOUT_DATA = "Data/BossLookOutInfo";

    private const string DIR_AIDATA = "Data/AIData";

    private const string DIR_MULTY_MODE_RACING_CLOTH = "Data/MultyModeRacingCloth";
    private const string DIR_ITEM_ENCHANT_DISASSEMBLE_DATA = "Data/ItemEnchantDisassemble";
    private const string DIR_STATISTICS_DATA = "Data/StatisticsKey";
    private const string DIR_ACHIEVEMENT_DATA = "Data/Achievement";
    private const string DIR_DAILYQUEST_DATA = "Data/DailyQuest";

    /// <summary>
    /// Font paths loaded at the end of Awake; Get_FontData chooses between them by language.
    /// </summary>
    private const string DIR_NOTOSANS = "Font/NOTOSANS-EXTRABOLD";
    private const string DIR_NOTOSANS_KR = "Font/NOTOSANS-KR";
    #endregion

    #region Data Container

    /// <summary>
    /// Filled once in Awake; Resources.Load returns null for a missing path, so a missing font
    /// leaves its field null.
    /// </summary>
    private Font notosans;
    private Font notosansKR;

    /// <summary>
    /// Per-grade pools filled by Init_GradeItemList while the item table loads and read by
    /// Get_RandomGradeItemDats. Bike sets, wear sets and items whose grade string is unrecognised
    /// land in none of them.
    /// </summary>
    List<ItemData> ssEquipItem          = new List<ItemData>();
    List<ItemData> sEquipItem           = new List<ItemData>();
    List<ItemData> aEquipItem           = new List<ItemData>();
    List<ItemData> bEquipItem           = new List<ItemData>();
    List<ItemData> cEquipItem           = new List<ItemData>();
    List<ItemData> dEquipItem           = new List<ItemData>();

    /// <summary>
    /// Maps each key string from the key table to its ID; the key here is the string, not the ID.
    /// </summary>
    public Dictionary<string, int> dicKeyData                               = new Dictionary<string, int>();
    public Dictionary<int, ItemLookOutData> dicItemLookOutData              = new Dictionary<int, ItemLookOutData>();
    /// <summary>
    /// Item rows by item ID. The look-out loader and the durability pass both query it, so it must
    /// be full before those steps run.
    /// </summary>
    public Dictionary<int, ItemData> dicItemData                            = new Dictionary<int, ItemData>();
    /// <summary>
    /// Level rows by level number, chained through prevLevelInfo and nextLevelInfo after loading;
    /// Get_LevelFromExp expects the keys to run 1..Count.
    /// </summary>
    public Dictionary<int, LevelUpInfoData> dicLevelUpInfoData              = new Dictionary<int, LevelUpInfoData>();
    public Dictionary<int, CharacterTaskData> dicCharTaskData             = new Dictionary<int, CharacterTaskData>();
    public Dictionary<int, ShopItemData> dicShopImteData                    = new Dictionary<int, ShopItemData>();
    public Dictionary<int, ItemEnchantData> dicItemEnchantData              = new Dictionary<int, ItemEnchantData>();
    /// <summary>
    /// Random box rows with their cumulative drop thresholds, handed out as a whole by
    /// Get_RandomBoxManager.
    /// </summary>
    public TableRandomBoxManager tableRandomBoxData                         = new TableRandomBoxManager();
    /// <summary>
    /// Enchant and disassemble rows keyed by item grade and item type; the Get_Upgrade and
    /// Get_Disassemble wrappers near the end all read it.
    /// </summary>
    public TableEnchantDisassembleManager tableItemEnchantDisassembleManager= new TableEnchantDisassembleManager();
    public Dictionary<int, RandomReward> dicRandomRewardData                = new Dictionary<int, RandomReward>();
    public Dictionary<int, SkillBuyPointData> dicSkillBuyPointData          = new Dictionary<int, SkillBuyPointData>();
    public Dictionary<int, LvPerStatData> dicLvPerStatData                  = new Dictionary<int, LvPerStatData>();

    public Dictionary<int, WorldGrandPrixBossData> dicWorldGrandPrixBossData= new Dictionary<int, WorldGrandPrixBossData>();
    public Dictionary<int, BossLookoutInfoData> dicBossLookOutInfoData      = new Dictionary<int, BossLookoutInfoData>();

    public Dictionary<int, InGameStatData> dicLvPerInGameStatData           = new Dictionary<int, InGameStatData>();

    /// <summary>
    /// AI rows by index. Rows whose index is below 29000001 are also listed per opponent level in
    /// dicPveAiPerLvData.
    /// </summary>
    public Dictionary<int, AIData> dicAIData                                = new Dictionary<int, AIData>();
    // 50, 28000001, 28000002, 28000003...
    public Dictionary<int, List<int>> dicPveAiPerLvData                     = new Dictionary<int, List<int>>();

    public Dictionary<int, MultyRacingClothData> dicMultyRaingClothData     = new Dictionary<int, MultyRacingClothData>();

    /// <summary>
    /// Localized text keyed by the id the LocalizationData object reports; Get_LocalizationText
    /// returns an empty string for a missing key.
    /// </summary>
    public Dictionary<int, LocalizationData> dicLocalizationData            = new Dictionary<int, LocalizationData>();

    /// <summary>
    /// Text rows by TextID, with Korean, English, Japanese and Spanish strings in separate fields.
    /// </summary>
    public Dictionary<int, TextData> dicTextData                            = new Dictionary<int, TextData>();

    // 스태틱 키
    public Dictionary<int, StatisticsKey> dicStatistics                     = new Dictionary<int, StatisticsKey>();
    // 업적 데이터
    public Dictionary<int, AchievementData> dicAchievements                 = new Dictionary<int, AchievementData>();
    // 일별 퀘스트 데이터
    public Dictionary<int, DailyQuestData> dicDailyQuestData                = new Dictionary<int, DailyQuestData>();

    /// <summary>
    /// Task IDs grouped by subject digit, one dictionary per character and room.
    /// Init_LoadCharTaskDataListJsonString fills them by decoding each task type, and each list
    /// keeps the data file's row order.
    /// </summary>
    public Dictionary<int,List<int>> dicSteveHomeTask                       = new Dictionary<int, List<int>>();
    public Dictionary<int,List<int>> dicSteveOfficeTask                     = new Dictionary<int, List<int>>();
    public Dictionary<int,List<int>> dicSteveGymTask                        = new Dictionary<int, List<int>>();

    public Dictionary<int, List<int>> dicSynezaHomeTask                     = new Dictionary<int, List<int>>();
    public Dictionary<int, List<int>> dicSynezaOfficeTask                   = new Dictionary<int, List<int>>();
    public Dictionary<int, List<int>> dicSynezaGymTask                      = new Dictionary<int, List<int>>();

    public Dictionary<int, List<int>> dicMarieHomeTask                      = new Dictionary<int, List<int>>();
    public Dictionary<int, List<int>> dicMarieOfficeTask                    = new Dictionary<int, List<int>>();
    public Dictionary<int, List<int>> dicMarieGymTask                       = new Dictionary<int, List<int>>();
    
    #endregion

    /// <summary>
    /// Returns the live instance, first searching the scene and then creating one if none is found.
    /// Only while the application is playing: in edit mode nothing is searched or created, and the
    /// current static value, possibly null, comes back.
    /// </summary>
    public static TableManager GetInstance()
    {
        if (inst == null && Application.isPlaying)
        {
            inst = FindObjectOfType<TableManager>();
            if (inst == null)
            {
                // AddComponent runs Awake at once on the new active object, so the new instance
                // has every table loaded before GetInstance returns it.
                var go = new GameObject("DataManager");
                inst = go.AddComponent<TableManager>();
            }
        }
        return inst;
    }

    /// <summary>
    /// Loads all tables in a fixed order. Any exception, such as a missing asset leaving
    /// Resources.Load null so .text throws, stops every loader after the failing one.
    /// </summary>
    private void Awake()
    {
        // Set before any loader runs, so loaders that call GetInstance get this object instead of
        // creating another. The assignment is unconditional, so a TableManager that awakes later
        // replaces the stored instance.
        inst = this;
        // Passing the component keeps its whole GameObject alive across scene loads, so the tables
        // survive scene changes without reloading.
        DontDestroyOnLoad(this);

        Init_LoadKeyData();
        Init_LoadLanguageData();
        // Items load before look-out data because that loader skips every row whose ID is not yet
        // in dicItemData.
        Init_LoadItemDataJsonString();
        Init_LoadTextDataListJsonString();
        Init_LoadLevelUpdataListJsonString();
        Init_LoadItemLookOutInfoDataJsonString();
        Init_LoadItemEnchantData();

        Init_LoadCharTaskDataListJsonString();
        Init_LoadShopItemListDataJsonString();
        Init_LoadRandomBoxData();
        Init_LoadSkillBuyPointDataJsonString();
        Init_LoadLvPerStat();
        Init_LoadLvPerInGameStat();
        Init_LoadWorldGrandPrixBossData();
        Init_LoadBossLookOutData();


        Init_LoadMultyModeRacingCloth();
        Init_LoadAIData();

        Init_LoadItemEnchantDisassembleData();

        Init_LoadStatisticsKeyList();
        Init_LoadAchievementDataList();
        Init_LoadDailyQuestDataList();

        // Runs after the tables and forces platform to MOBILE.
        Init_Platform();

        // Fonts load last; a missing font leaves its field null without stopping anything.
        notosans = Resources.Load<Font>( DIR_NOTOSANS );
        notosansKR = Resources.Load<Font>( DIR_NOTOSANS_KR );
    }

    /// <summary>
    /// upper key 데이터
    /// </summary>
    public void Init_LoadKeyData()
    {
        // Unlike the other loaders, the key file is parsed as is: its JSON must already be an
        // object whose KeyList field holds the rows.
        var keyDatas = Resources.Load<TextAsset>(DIR_KEY);
        ReadKeyTableDataList keyList = JsonUtility.FromJson<ReadKeyTableDataList>(keyDatas.text);

        for (int i = 0; i < keyList.KeyList.Length; i++)
        {
            // Keyed by the row's Key string with its ID as the value; a repeated Key string throws
            // here and ends Awake's loading.
            dicKeyData.Add(keyList.KeyList[i].Key, keyList.KeyList[i].ID);
        }
    }
    
    /// 캐릭터 훈련 데이터
    public void Init_LoadCharTaskDataListJsonString()
    {
        var charTaskDataJSON = Resources.Load<TextAsset>(DIR_CHARACTERTASK_DATA);
        var json = charTaskDataJSON.text; 
        // JsonUtility cannot parse a bare top-level array, so the array is placed under a field
        // named exactly like the one in ReadCharTaskDataList; with a different name the rows are
        // not read into that field.
        var json1 = "{\"CharTaskDataList\":" + json + "}"; 

        ReadCharTaskDataList li = JsonUtility.FromJson<ReadCharTaskDataList>(json1);

        // Scratch values reused on every iteration while decoding the task type.
        string tempStr = string.Empty;
        string character = string.Empty;
        string room = string.Empty;
        string subJect = string.Empty;
        
        int iCharacter = 0;
        int iRoom = 0;
        int iSubJect = 0;

        for (int i = 0; i < li.CharTaskDataList.Length; i++)
        {
            CharacterTaskData tempData = new CharacterTaskData();

            tempData.iTaskID                    = li.CharTaskDataList[i].taskID;
            tempData.iCharacterType             = li.CharTaskDataList[i].charType;
            tempData.iTaskTpye                  = li.CharTaskDataList[i].taskType;
            tempData.iTaskLocation              = li.CharTaskDataList[i].TaskLocation;
            tempData.iTaskNameTextID            = li.CharTaskDataList[i].taskNameTextID;
            tempData.iTier                      = li.CharTaskDataList[i].tier;
            tempData.iTaskDescriptionTextID     = li.CharTaskDataList[i].taskDescriptionTextID;
            tempData.iAppearLv                  = li.CharTaskDataList[i].appearLv;
            
            tempData.iEnchantResourceIdx        = li.CharTaskDataList[i].EnchantResource;
            tempData.iEnchantResourceValue      = li.CharTaskDataList[i].EnchantResourceCount;
            
            tempData.iUseResourceID             = li.CharTaskDataList[i].useResource;
            tempData.iUseResourceVal            = li.CharTaskDataList[i].useResourceVal;
            tempData.iProcessingTime            = li.CharTaskDataList[i].processingTime;
            tempData.iRewardCount               = li.CharTaskDataList[i].rewardCount;
            tempData.iRewardItemIdx1            = li.CharTaskDataList[i].rewardItemIdx1;
            tempData.iRewardItemCount1          = li.CharTaskDataList[i].rewardItemCount1;
            tempData.iRewardItemIdx2            = li.CharTaskDataList[i].rewardItemIdx2;
            tempData.iRewardItemCount2          = li.CharTaskDataList[i].rewardItemCount2;
            tempData.iRewardItemIdx3            = li.CharTaskDataList[i].rewardItemIdx3;
            tempData.iRewardItemCount3          = li.CharTaskDataList[i].rewardItemCount3;
            tempData.iRewardItemIdx4            = li.CharTaskDataList[i].rewardItemIdx4;
            tempData.iRewardItemCount4          = li.CharTaskDataList[i].rewardItemCount4;

            // taskType is read as a decimal string: first digit is the character (1, 2 or 3),
            // second the room (1 office, 2 gym, 3 home), third the subject key. For example 213
            // files the task under dicSynezaOfficeTask[3]. A type with fewer than three digits
            // makes Substring throw; digits beyond the third are ignored.
            tempStr = tempData.iTaskTpye.ToString();
            character = tempStr.Substring(0, 1);
            room = tempStr.Substring(1, 1);
            subJect = tempStr.Substring(2, 1);

            iCharacter = int.Parse(character);
            iRoom = int.Parse(room);
            iSubJect = int.Parse(subJect);

            // A character digit or room digit outside 1 to 3 files the task under no room list,
            // but the task is still stored in dicCharTaskData at the end of the iteration.
            if (iCharacter == 1)
            {
                if (iRoom == 1)
                {
                    // Creates the subject's list on first use and appends afterwards; the other
                    // eight branches repeat the same pattern on their own dictionary.
                    if (!dicSteveOfficeTask.ContainsKey(iSubJect))
                    {
                        List<int> listTemp = new List<int>();

                        listTemp.Add(tempData.iTaskID);
                        dicSteveOfficeTask.Add(iSubJect, listTemp);
                    }
                    else
                    {
                        dicSteveOfficeTask[iSubJect].Add(tempData.iTaskID);
                    }
                }
                else if (iRoom == 2)
                {
                    if (!dicSteveGymTask.ContainsKey(iSubJect))
                    {
                        List<int> listTemp = new List<int>();

                        listTemp.Add(tempData.iTaskID);
                        dicSteveGymTask.Add(iSubJect, listTemp);
                    }
                    else
                    {
                        dicSteveGymTask[iSubJect].Add(tempData.iTaskID);
                    }
                }
                else if(iRoom == 3)
                {
                    if (!dicSteveHomeTask.ContainsKey(iSubJect))
                    {
                        List<int> listTemp = new List<int>();

                        listTemp.Add(tempData.iTaskID);
                        dicSteveHomeTask.Add(iSubJect, listTemp);
                    }
                    else
                    {
                        dicSteveHomeTask[iSubJect].Add(tempData.iTaskID);
                    }
                }
            }
            else if(iCharacter == 2)
            {
                if (iRoom == 1)
                {
                    if (!dicSynezaOfficeTask.ContainsKey(iSubJect))
                    {
                        List<int> listTemp = new List<int>();

                        listTemp.Add(tempData.iTaskID);
                        dicSynezaOfficeTask.Add(iSubJect, listTemp);
                    }
                    else
                    {
                        dicSynezaOfficeTask[iSubJect].Add(tempData.iTaskID);
                    }
                }
                else if (iRoom == 2)
                {
                    if (!dicSynezaGymTask.ContainsKey(iSubJect))
                    {
                        List<int> listTemp = new List<int>();

                        listTemp.Add(tempData.iTaskID);
                        dicSynezaGymTask.Add(iSubJect, listTemp);
                    }
                    else
                    {
                        dicSynezaGymTask[iSubJect].Add(tempData.iTaskID);
                    }
                }
                else if (iRoom == 3)
                {
                    if (!dicSynezaHomeTask.ContainsKey(iSubJect))
                    {
                        List<int> listTemp = new List<int>();

                        listTemp.Add(tempData.iTaskID);
                        dicSynezaHomeTask.Add(iSubJect, listTemp);
                    }
                    else
                    {
                        dicSynezaHomeTask[iSubJect].Add(tempData.iTaskID);
                    }
                }
            }
            else if(iCharacter == 3)
            {
                if (iRoom == 1)
                {
                    if (!dicMarieOfficeTask.ContainsKey(iSubJect))
                    {
                        List<int> listTemp = new List<int>();

                        listTemp.Add(tempData.iTaskID);
                        dicMarieOfficeTask.Add(iSubJect, listTemp);
                    }
                    else
                    {
                        dicMarieOfficeTask[iSubJect].Add(tempData.iTaskID);
                    }
                }
                else if (iRoom == 2)
                {
                    if (!dicMarieGymTask.ContainsKey(iSubJect))
                    {
                        List<int> listTemp = new List<int>();

                        listTemp.Add(tempData.iTaskID);
                        dicMarieGymTask.Add(iSubJect, listTemp);
                    }
                    else
                    {
                        dicMarieGymTask[iSubJect].Add(tempData.iTaskID);
                    }
                }
                else if (iRoom == 3)
                {
                    if (!dicMarieHomeTask.ContainsKey(iSubJect))
                    {
                        List<int> listTemp = new List<int>();

                        listTemp.Add(tempData.iTaskID);
                        dicMarieHomeTask.Add(iSubJect, listTemp);
                    }
                    else
                    {
                        dicMarieHomeTask[iSubJect].Add(tempData.iTaskID);
                    }
                }
            }
            // Stored after the room filing, so by the time Add runs the task ID is already in its
            // room list.
            dicCharTaskData.Add(tempData.iTaskID, tempData);
        }
    }

    public void Init_LoadLevelUpdataListJsonString()
    {
        var levelDataJSON = Resources.Load<TextAsset>(DIR_LEVELUPINFODATA);
        var json = levelDataJSON.text;
        // Wrapped under LevelupInfoDataList to match the field of ReadLevelUpInfoDataList.
        var json1 = "{\"LevelupInfoDataList\":" + json + "}";

        ReadLevelUpInfoDataList li = JsonUtility.FromJson<ReadLevelUpInfoDataList>(json1);

        for (int i = 0; i < li.LevelupInfoDataList.Length; i++)
        {
            LevelUpInfoData tempData = new LevelUpInfoData();

            tempData.iLv                    = li.LevelupInfoDataList[i].Lv;
            tempData.iLevelUpExp            = li.LevelupInfoDataList[i].levelUpExp;
            tempData.iTotalExp              = li.LevelupInfoDataList[i].totalExp;
            tempData.iGetHealthPoint        = li.LevelupInfoDataList[i].getHealthPoint;
            tempData.iMaxHealthPoint        = li.LevelupInfoDataList[i].maxHealthPoint;
            tempData.iGetTrickPoint         = li.LevelupInfoDataList[i].getTrickPoint;
            tempData.iTotalTrickPoint       = li.LevelupInfoDataList[i].totalTrickPoint;
            // Keyed by level; the chaining loop and Get_LevelFromExp both expect levels numbered 1
            // upward with no gaps.
            dicLevelUpInfoData.Add(tempData.iLv, tempData);
        }

        // Links neighbours for keys 1..Count. With levels 1 to 50, i runs 1 to 49 and joins each i
        // with i+1. Level 1 gets no prevLevelInfo and the top level no nextLevelInfo from this
        // loop, and keys above Count are never reached.
        for(int i = 1; i < dicLevelUpInfoData.Count; i++)
        {
            if(dicLevelUpInfoData.ContainsKey(i+1))
            {
                dicLevelUpInfoData[i + 1].prevLevelInfo = dicLevelUpInfoData[i];
                dicLevelUpInfoData[i].nextLevelInfo = dicLevelUpInfoData[i + 1];
            }
        }
    }

    /**
     * ItemEnchant의 DATA 파일을 읽어 Dic에 등록 해줌
     * (장비아이템): 강화재료로 강화 가능, 파괴하면 강화재료 획득
     * (강화재료): 장비아이템을 강화시켜 장비 능력치 상승
     **/
    public void Init_LoadItemEnchantData()
    {
        // Enchant material rows keyed by item ID, wrapped like the other arrays.
        var newItemData = Resources.Load<TextAsset>( DIR_ITEM_ENCHANT_DATA );

        var json = newItemData.text;
        var json1 = "{\"ItemEnchantDataList\":" + json + "}";

        ReadItemEnchantDataList li = JsonUtility.FromJson<ReadItemEnchantDataList>( json1 );

        for ( int i = 0; i < li.ItemEnchantDataList.Length; i++ )
        {
            var add = new ItemEnchantData();

            add.iItemId = li.ItemEnchantDataList[i].ID;
            add.iReinforcePrice = li.ItemEnchantDataList[i].ReinforcePrice;
            add.iItemAttributeCount = li.ItemEnchantDataList[i].ItemAttributeCount;

            // ItemAttributeCount decides how many attribute/value column pairs become materials,
            // stored under keys 1, 2 and 3 in column order. A count of 0 or above 3 adds no
            // materials, and the row is still stored.
            if (add.iItemAttributeCount == 1)
            {
                EnchantAttributeInfo temp = new EnchantAttributeInfo();

                temp.iItemIdx = li.ItemEnchantDataList[i].ItemAttribute1;
                temp.iItemCount = li.ItemEnchantDataList[i].ItemAttributeVal1;



                add.dicEnchantMaterialInfo.Add(1, temp);
            }
            else if (add.iItemAttributeCount == 2)
            {
                EnchantAttributeInfo temp = new EnchantAttributeInfo();

                temp.iItemIdx = li.ItemEnchantDataList[i].ItemAttribute1;
                temp.iItemCount = li.ItemEnchantDataList[i].ItemAttributeVal1;

                add.dicEnchantMaterialInfo.Add(1, temp);

                EnchantAttributeInfo temp1 = new EnchantAttributeInfo();

                temp1.iItemIdx = li.ItemEnchantDataList[i].ItemAttribute2;
                temp1.iItemCount = li.ItemEnchantDataList[i].ItemAttributeVal2;
                add.dicEnchantMaterialInfo.Add(2, temp1);
            }
            else if (add.iItemAttributeCount == 3)
            {
                EnchantAttributeInfo temp = new EnchantAttributeInfo();

                temp.iItemIdx = li.ItemEnchantDataList[i].ItemAttribute1;
                temp.iItemCount = li.ItemEnchantDataList[i].ItemAttributeVal1;
                add.dicEnchantMaterialInfo.Add(1, temp);

                EnchantAttributeInfo temp1 = new EnchantAttributeInfo();

                temp1.iItemIdx = li.ItemEnchantDataList[i].ItemAttribute2;
                temp1.iItemCount = li.ItemEnchantDataList[i].ItemAttributeVal2;
                add.dicEnchantMaterialInfo.Add(2, temp1);

                EnchantAttributeInfo temp2 = new EnchantAttributeInfo();

                temp2.iItemIdx = li.ItemEnchantDataList[i].ItemAttribute3;
                temp2.iItemCount = li.ItemEnchantDataList[i].ItemAttributeVal3;
                add.dicEnchantMaterialInfo.Add(3, temp2);
            }

            dicItemEnchantData.Add( add.iItemId, add );
        }
    }

    /// <summary>
    /// 텍스트 데이터
    /// </summary>
    public void Init_LoadTextDataListJsonString()
    {
        var textDataJSON = Resources.Load<TextAsset>(DIR_TEXTLISTDATA);
        var json = textDataJSON.text;
        var json1 = "{\"TextDataList\":" + json + "}";

        ReadTextDataList li = JsonUtility.FromJson<ReadTextDataList>(json1);

        // Each row is kept even when its strings are empty; lookups go through GetTextData, which
        // returns null for an unknown TextID.
        for (int i = 0; i < li.TextDataList.Length; i++)
        {
            TextData addData = new TextData();
            addData.iTextID         = li.TextDataList[i].TextID;
            addData.iItemID         = li.TextDataList[i].ItemID;

            addData.strTextKey      = li.TextDataList[i].TextKey;

            addData.strKrText       = li.TextDataList[i].KrText;
            addData.strEnText       = li.TextDataList[i].EnText;
            addData.strJpText       = li.TextDataList[i].JpText;
            addData.strEsText       = li.TextDataList[i].EsText;
            dicTextData.Add(addData.iTextID, addData);
        }
    }

    /// <summary>
    /// 아이템 데이터
    /// </summary>
    public void Init_LoadItemDataJsonString()
    {
        // Builds each ItemData, files it into its grade pool and the dictionary, and after the
        // whole table is in, patches durability from stat items.
        var itemdataJSON = Resources.Load<TextAsset>(DIR_ITEMDATA);
        var json = itemdataJSON.text;
        // The wrapper field is ItemDateList, spelled as in ReadItemDataList; a different spelling
        // leaves that field unfilled.
        var json1 = "{\"ItemDateList\":" + json + "}";

        ReadItemDataList li = JsonUtility.FromJson<ReadItemDataList>(json1);

        for (int i = 0; i < li.ItemDateList.Length; i++)
        {
            ReadItemData tempData       = li.ItemDateList[i];

            ItemData addData            = new ItemData();

            addData.itemID              = tempData.ID;
            addData.itemNameTextID      = tempData.ItemName;
            addData.itemDescTextID      = tempData.ItemDescription;
            addData.lookOutInfo         = tempData.LookOutInfo;
            addData.iconInfo            = tempData.IconInfo;
            addData.iRestrictionLv      = tempData.RestrictionLv;
            // Grade strings other than SS, S, A, B, C and D become ITEM_GRADE.NONE, which keeps
            // the item out of every grade pool.
            addData.itemGrade           = Get_ItemGrade(tempData.ItemGrade);
            addData.fixPrice            = tempData.FixPrice;
            addData.maxDurabilityVal    = tempData.DurabilityMax;
            addData.maxEnchantVal       = tempData.EnchantValueMax;
            addData.itemKey             = tempData.Key;
            // The type comes only from the Key string through Get_ItemType's substring rules, so
            // renaming a key in the data can change the item's type.
            addData.itemType            = Get_ItemType(addData.itemKey);

            // A slot is kept only when both its stat key and value are positive, so a row with
            // slots 1 and 3 filled yields a two-entry list in slot order; the next five checks
            // repeat this for slots 2 to 6.
            if(tempData.ItemAttribute1 > 0 && tempData.ItemAttributeVal1 > 0)
            {
                ItemAttributeInfo info = new ItemAttributeInfo();
                info.statKey = tempData.ItemAttribute1;
                info.statValue = tempData.ItemAttributeVal1;

                addData.attributeList.Add(info);
            }
            if (tempData.ItemAttribute2 > 0 && tempData.ItemAttributeVal2 > 0)
            {
                ItemAttributeInfo info = new ItemAttributeInfo();
                info.statKey = tempData.ItemAttribute2;
                info.statValue = tempData.ItemAttributeVal2;

                addData.attributeList.Add(info);
            }
            if (tempData.ItemAttribute3 > 0 && tempData.ItemAttributeVal3 > 0)
            {
                ItemAttributeInfo info = new ItemAttributeInfo();
                info.statKey = tempData.ItemAttribute3;
                info.statValue = tempData.ItemAttributeVal3;

                addData.attributeList.Add(info);
            }
            if (tempData.ItemAttribute4 > 0 && tempData.ItemAttributeVal4 > 0)
            {
                ItemAttributeInfo info = new ItemAttributeInfo();
                info.statKey = tempData.ItemAttribute4;
                info.statValue = tempData.ItemAttributeVal4;

                addData.attributeList.Add(info);
            }
            if (tempData.ItemAttribute5 > 0 && tempData.ItemAttributeVal5 > 0)
            {
                ItemAttributeInfo info = new ItemAttributeInfo();
                info.statKey = tempData.ItemAttribute5;
                info.statValue = tempData.ItemAttributeVal5;

                addData.attributeList.Add(info);
            }
            if (tempData.ItemAttribute6 > 0 && tempData.ItemAttributeVal6 > 0)
            {
                ItemAttributeInfo info = new ItemAttributeInfo();
                info.statKey = tempData.ItemAttribute6;
                info.statValue = tempData.ItemAttributeVal6;

                addData.attributeList.Add(info);
            }

            // Filed into its grade pool as soon as it is built; sets are skipped inside
            // Init_GradeItemList.
            Init_GradeItemList(addData);

            dicItemData.Add(addData.itemID, addData);
        }

        // Second pass, run only after every row is present, because an attribute's stat key is
        // itself an item ID that may appear later in the file.
        foreach(var item in dicItemData)
        {
            for(int i=0; i< item.Value.attributeList.Count; i++)
            {
                // GetInstance returns this object here because Awake set inst before loading; an
                // attribute whose key has no item row is skipped.
                var statItem = GetInstance().Get_DBItem(item.Value.attributeList[i].statKey);
                if (statItem == null) continue;
                if (statItem.Check_ItemType(ITEM_TYPE.STAT_RUNSPEED))
                {
                    // When the referenced stat item has type STAT_RUNSPEED (keys containing
                    // 'durability'), maxDurabilityVal is replaced by that attribute's value.
                    // Example: DurabilityMax 10 and such an attribute with value 25 leave
                    // maxDurabilityVal at 25; with two such attributes the later slot wins.
                    item.Value.maxDurabilityVal = item.Value.attributeList[i].statValue;
                }
            }
        }
    }

    /// <summary>
    /// 캐릭터 룩아웃 데이터
    /// </summary>
    public void Init_LoadItemLookOutInfoDataJsonString()
    {
        // Look-out rows per item. In model, texture and icon columns the value '0' means none, and
        // the matching path is left unset.
        var itemLookOutdataJSON = Resources.Load<TextAsset>(DIR_ITEMLOOKOUT_DATA);
        var json = itemLookOutdataJSON.text;
        var json1 = "{\"ItemLookOutDataList\":" + json + "}";

        ReadItemLookOutDataList li = JsonUtility.FromJson<ReadItemLookOutDataList>(json1);

        for (int i = 0; i < li.ItemLookOutDataList.Length; i++)
        {
            ItemLookOutData addData = new ItemLookOutData();

            addData.iID = li.ItemLookOutDataList[i].ID;
            // A row whose ID has no item in dicItemData is skipped entirely, which is why Awake
            // loads items first.
            var tempItem = GetInstance().Get_DBItem(addData.iID);
            if (tempItem == null) continue;
            // SteveModelPath
            if (li.ItemLookOutDataList[i].st_look_info != "0")
            {
                // Model paths put the column value under 'FBXModels/AllModel/' with a '_setup'
                // suffix; texture paths put it under the Materials subfolder unchanged. A column
                // value X gives FBXModels/AllModel/X_setup.
                addData.steveLookOutModlePath = "FBXModels/AllModel/" + li.ItemLookOutDataList[i].st_look_info + "_setup";
            }
            // SteveMeshPath
            if (li.ItemLookOutDataList[i].st_texture_info != "0")
            {
                addData.steveLookOutMaterialPath = "FBXModels/AllModel/Materials/" + li.ItemLookOutDataList[i].st_texture_info;
            }
            // SteveOffModelPath
            if(li.ItemLookOutDataList[i].st_look_info_Off != "0")
            {
                addData.steveLookOutOffModlePath = "FBXModels/AllModel/" + li.ItemLookOutDataList[i].st_look_info_Off + "_setup";
            }
            else
            {
                // Only the off-model paths are set to an empty string when their column is '0';
                // the on-model and material paths keep whatever ItemLookOutData starts with.
                addData.steveLookOutOffModlePath = string.Empty;
            }

            // SynezaModelPath
            if (li.ItemLookOutDataList[i].de_look_info != "0")
            {
                addData.synezaLookOutModelPath = "FBXModels/AllModel/" + li.ItemLookOutDataList[i].de_look_info + "_setup";
            }
            // SynezaMeshPath
            if (li.ItemLookOutDataList[i].de_texture_info != "0")
            {
                addData.synezaLookOutMaterialPath = "FBXModels/AllModel/Materials/" + li.ItemLookOutDataList[i].de_texture_info;
            }
            // SynezaOffModelPath
            if (li.ItemLookOutDataList[i].de_look_info_Off != "0")
            {
                addData.synezaLookOutOffModlePath = "FBXModels/AllModel/" + li.ItemLookOutDataList[i].de_look_info_Off + "_setup";
            }
            else
            {
                addData.synezaLookOutOffModlePath = string.Empty;
            }
            // MarieModelPath
            if (li.ItemLookOutDataList[i].ma_look_info != "0")
            {
                addData.marieLookOutModelPath = "FBXModels/AllModel/" + li.ItemLookOutDataList[i].ma_look_info + "_setup";
            }
            // MarieMeshPath
            if (li.ItemLookOutDataList[i].ma_texture_info != "0")
            {
                addData.marieLookOutMaterialPath = "FBXModels/AllModel/Materials/" + li.ItemLookOutDataList[i].ma_texture_info;
            }
            // MarieOffModelPath
            if (li.ItemLookOutDataList[i].ma_look_info_Off != "0")
            {
                addData.marieLookOutOffModlePath = "FBXModels/AllModel/" + li.ItemLookOutDataList[i].ma_look_info_Off + "_setup";
            }
            else
            {
                addData.marieLookOutOffModlePath = string.Empty;
            }

            // steve
            if (li.ItemLookOutDataList[i].st_icon_info != string.Empty && li.ItemLookOutDataList[i].st_icon_info != "0")
            {
                // Icon columns must be neither empty nor '0'; the value is stored as is, without a
                // folder prefix.
                addData.steveIconPath = li.ItemLookOutDataList[i].st_icon_info;
            }
            // SyneZa
            if (li.ItemLookOutDataList[i].de_icon_info != string.Empty && li.ItemLookOutDataList[i].de_icon_info != "0")
            {
                addData.synezaIconPath = li.ItemLookOutDataList[i].de_icon_info;
            }
            // Marie
            if (li.ItemLookOutDataList[i].ma_icon_info != string.Empty && li.ItemLookOutDataList[i].ma_icon_info != "0")
            {
                addData.marieIconPath = li.ItemLookOutDataList[i].ma_icon_info;
            }

            dicItemLookOutData.Add(addData.iID, addData);
        }
    }

    /// <summary>
    /// 언어 데이터
    /// </summary>
    public void Init_LoadLanguageData()
    {
        // Each row's language columns go to LocalizationData.Progress_AddText with their ELANGUAGE
        // tag, seventeen columns in all.
        var LocalDataJSON = Resources.Load<TextAsset>(DIR_LOCALIZATIONDATA);
        var json = LocalDataJSON.text;
        var json1 = "{\"LocalizationDataList\":" + json + "}";

        ReadLocalizationDataList li = JsonUtility.FromJson<ReadLocalizationDataList>(json1);
        for (int i = 0; i < li.LocalizationDataList.Length; i++)
        {
            var tempData = li.LocalizationDataList[i];
            // Built from the row's ItemID and TextID; the dictionary key is the object's id,
            // whatever LocalizationData derives from these.
            LocalizationData addData = new LocalizationData(tempData.ItemID, tempData.TextID);

            addData.Progress_AddText(ELANGUAGE.KRText, tempData.KRText);
            addData.Progress_AddText(ELANGUAGE.ENText, tempData.ENText);
            addData.Progress_AddText(ELANGUAGE.CHSText, tempData.CHSText);
            addData.Progress_AddText(ELANGUAGE.CHTText, tempData.CHTText);
            addData.Progress_AddText(ELANGUAGE.JPNText, tempData.JPNText);
            addData.Progress_AddText(ELANGUAGE.DANText, tempData.DANText);
            addData.Progress_AddText(ELANGUAGE.ITAText, tempData.ITAText);
            addData.Progress_AddText(ELANGUAGE.NLDText, tempData.NLDText);
            addData.Progress_AddText(ELANGUAGE.NORText, tempData.NORText);
            addData.Progress_AddText(ELANGUAGE.PTRText, tempData.PTRText);
            addData.Progress_AddText(ELANGUAGE.RUSText, tempData.RUSText);
            addData.Progress_AddText(ELANGUAGE.SVText, tempData.SVText);
            addData.Progress_AddText(ELANGUAGE.VIEText, tempData.VIEText);
            addData.Progress_AddText(ELANGUAGE.DEText, tempData.DEText);
            addData.Progress_AddText(ELANGUAGE.ESText, tempData.ESText);
            addData.Progress_AddText(ELANGUAGE.FrenchText, tempData.FrenchText);
            addData.Progress_AddText(ELANGUAGE.THText, tempData.THText);
            
            dicLocalizationData.Add(addData.id, addData);
        }
    }

    /// <summary>
    /// 탁구공 박스 데이터
    /// </summary>
    public void Init_LoadRandomBoxData()
    {
        // Random box rows, each converted to a TableRandomBoxInfo and handed to tableRandomBoxData
        // under its BoxID.
        var randomBoxDatJSON = Resources.Load<TextAsset>(DIR_RANDOM_BOX_DATA);
        var json = randomBoxDatJSON.text;
        var json1 = "{\"RandomBoxDataList\":" + json + "}";
        ReadRandomBoxDataList li = JsonUtility.FromJson<ReadRandomBoxDataList>(json1);
        for (int i = 0; i < li.RandomBoxDataList.Length; i++)
        {

            TableRandomBoxInfo addData = new TableRandomBoxInfo();
            addData.boxID       = li.RandomBoxDataList[i].BoxID;
            addData.number      = li.RandomBoxDataList[i].Number;
            addData.totalRate   = li.RandomBoxDataList[i].TotalRate;
            addData.itemID      = li.RandomBoxDataList[i].ItemID;

            // Rates become cumulative thresholds from class 3 up to class 1. Example: Rate1 50,
            // Rate2 30, Rate3 20 give 20 for class 3, 50 for class 2 and 100 for class 1.
            int rate3 = li.RandomBoxDataList[i].Rate3;
            int rate2 = li.RandomBoxDataList[i].Rate2 + rate3;
            int rate1 = li.RandomBoxDataList[i].Rate1 + rate2;

            // The variables named first, second and third hold classes 3, 2 and 1 with their
            // counts, so the percentages list is in ascending threshold order.
            RandomboxContentPercentage fisrt    = new RandomboxContentPercentage( rate3, li.RandomBoxDataList[i].Class3, li.RandomBoxDataList[i].Count3  );
            RandomboxContentPercentage second   = new RandomboxContentPercentage( rate2, li.RandomBoxDataList[i].Class2, li.RandomBoxDataList[i].Count2 );
            RandomboxContentPercentage third    = new RandomboxContentPercentage( rate1, li.RandomBoxDataList[i].Class1, li.RandomBoxDataList[i].Count1 );

            addData.percentages.Add( fisrt );
            addData.percentages.Add( second );
            addData.percentages.Add( third );

            tableRandomBoxData.Add( addData.boxID , addData);
        }
    }

    public void Init_LoadSkillBuyPointDataJsonString()
    {
        // Skill buy point rows keyed by TrickID: purchase cost, five reinforce costs and five
        // power stages, copied without change.
        var SkillBuyPointDatJSON = Resources.Load<TextAsset>(DIR_SKILL_BUY_POINT_DATA);
        var json = SkillBuyPointDatJSON.text;
        var json1 = "{\"SkillBuyPointDataList\":" + json + "}";
        ReadSkillBuyPointDataList li = JsonUtility.FromJson<ReadSkillBuyPointDataList>(json1);
        for (int i = 0; i < li.SkillBuyPointDataList.Length; i++)
        {
            SkillBuyPointData addData = new SkillBuyPointData();
            addData.iSkillID = li.SkillBuyPointDataList[i].TrickID;
                addData.skillPlayTime = li.SkillBuyPointDataList[i].TrickTime;
            addData.iBuyTrickPoint = li.SkillBuyPointDataList[i].TrickBuyTrickPoint;
            addData.iReinforce1TrickPoint = li.SkillBuyPointDataList[i].TrickReinforce1TrickPoint;
            addData.iReinforce2TrickPoint = li.SkillBuyPointDataList[i].TrickReinforce2TrickPoint;
            addData.iReinforce3TrickPoint = li.SkillBuyPointDataList[i].TrickReinforce3TrickPoint;
            addData.iReinforce4TrickPoint = li.SkillBuyPointDataList[i].TrickReinforce4TrickPoint;
            addData.iReinforce5TrickPoint = li.SkillBuyPointDataList[i].TrickReinforce5TrickPoint;
            addData.iGetSkillPower1St = li.SkillBuyPointDataList[i].getSkillPower1St;
            addData.iGetSkillPower2St = li.SkillBuyPointDataList[i].getSkillPower2St;
            addData.iGetSkillPower3St = li.SkillBuyPointDataList[i].getSkillPower3St;
            addData.iGetSkillPower4St = li.SkillBuyPointDataList[i].getSkillPower4St;
            addData.iGetSkillPower5St = li.SkillBuyPointDataList[i].getSkillPower5St;

            dicSkillBuyPointData.Add(addData.iSkillID, addData);
        }
    }

    /// <summary>
    /// 상점 아이템 다큐먼트 데이터
    /// </summary>
    public void Init_LoadShopItemListDataJsonString()
    {
        // Shop rows keyed by SellItemIndex rather than ItemID, so one item can appear in several
        // shop entries.
        var shopitemlistDateJSON = Resources.Load<TextAsset>(DIR_SHOPITEMLISTDATA_DATA);
        var json = shopitemlistDateJSON.text;
        var json1 = "{\"ShopItemListDateList\":" + json + "}";

        ReadShopItemListDateList li = JsonUtility.FromJson<ReadShopItemListDateList>(json1);
        for (int i = 0; i < li.ShopItemListDateList.Length; i++)
        {
            ShopItemData addData = new ShopItemData();

            addData.iSellItemIdx = li.ShopItemListDateList[i].SellItemIndex;
            addData.iItemID = li.ShopItemListDateList[i].ItemID;
            addData.iItemCount = li.ShopItemListDateList[i].ItemCount;
            addData.iItemReinforce = li.ShopItemListDateList[i].ItemReinforce;
            // PriceType 1 means gold; every other value, including 0 or an unknown code, is
            // treated as cash.
            if (li.ShopItemListDateList[i].PriceType == 1)
            {
                addData.priceType = PRICE_TYPE.GOLD;
            }
            else
            {
                addData.priceType = PRICE_TYPE.CASH;
            }
            addData.iItemPrice = li.ShopItemListDateList[i].ItemPrice;
            // Per-character location values under the St, De and Ma prefixes, copied without
            // change.
            addData.iStItemLocation = li.ShopItemListDateList[i].StItemLocation;
            addData.iDeItemLocation = li.ShopItemListDateList[i].DeItemLocation;
            addData.iMaItemLocation = li.ShopItemListDateList[i].MaItemLocation;
            dicShopImteData.Add(addData.iSellItemIdx, addData);
        }
    }
    
    /// <summary>
    /// 레벨 퍼 스탯 데이터
    /// </summary>
    public void Init_LoadLvPerStat()
    {
        // Per-level stat rows keyed by level. Each character gets six table-index values under its
        // prefix: st, de and ma.
        var lvPerStatJSON = Resources.Load<TextAsset>(DIR_LVPERSTAT_Data);
        var json = lvPerStatJSON.text;
        var json1 = "{\"LvPerStatDataList\":" + json + "}";

        ReadLvPerStateDataList li = JsonUtility.FromJson<ReadLvPerStateDataList>(json1);
        for (int i = 0; i < li.LvPerStatDataList.Length; i++)
        {
            var tempData = li.LvPerStatDataList[i];
            LvPerStatData addData = new LvPerStatData();

            addData.iLv                         = tempData.Lv;
            addData.iGetHealthPoint             = tempData.getHealthPoint;
            addData.iGetTrickPoint              = tempData.getTrickPoint;

            addData.iStSpeedTableIndex          = tempData.stgetspeed;
            addData.iStZeroToHundredTableIndex  = tempData.stgetzerotohundred;
            addData.iStDurabilityTableIndex     = tempData.stgetdurability;
            addData.iStJumpTableIndex           = tempData.stgetjump;
            addData.iStHandlingTableIndex       = tempData.stgethandling;
            addData.iStBoosterChargeTableIndex  = tempData.stgetboostercharge;

            addData.iDeSpeedTableIndex          = tempData.degetspeed;
            addData.iDeZeroToHundredTableIndex  = tempData.degetzerotohundred;
            addData.iDeDurabilityTableIndex     = tempData.degetdurability;
            addData.iDeJumpTableIndex           = tempData.degetjump;
            addData.iDeHandlingTableIndex       = tempData.degethandling;
            addData.iDeBoosterChargeTableIndex  = tempData.degetboostercharge;

            addData.iMaSpeedTableIndex          = tempData.magetspeed;
            addData.iMaZeroToHundredTableIndex  = tempData.magetzerotohundred;
            addData.iMaDurabilityTableIndex     = tempData.magetdurability;
            addData.iMaJumpTableIndex           = tempData.magetjump;
            addData.iMaHandlingTableIndex       = tempData.magethandling;
            addData.iMaBoosterChargeTableIndex  = tempData.magetboostercharge;

            dicLvPerStatData.Add(addData.iLv, addData);
        }
    }

    /// <summary>
    /// 인덱스 퍼 인게임 스탯 데이터
    /// </summary>
    public void Init_LoadLvPerInGameStat()
    {
        // In-game stat rows keyed by index: speed, zero-to-hundred, run, jump, power and
        // power-charge values.
        var LvPerInGameStatJSON = Resources.Load<TextAsset>(DIR_INDEXPER_INGAME_STAT_DATA);
        var json = LvPerInGameStatJSON.text;
        var json1 = "{\"InGameStatDataList\":" + json + "}";

        ReadInGameStatDataList readInGameStatDataList = JsonUtility.FromJson<ReadInGameStatDataList>(json1);
        for (int i = 0; i < readInGameStatDataList.InGameStatDataList.Length; ++i)
        {
            var readInGameStatData = readInGameStatDataList.InGameStatDataList[i];
            InGameStatData inGameStatData = new InGameStatData();

            inGameStatData.iIndex = readInGameStatData.index;
            inGameStatData.bikeTopSpeed = readInGameStatData.indexspeed;
            inGameStatData.ZTH = readInGameStatData.indexztoh;
            inGameStatData.runTopSpeed = readInGameStatData.indexrun;
            inGameStatData.jumpPower = readInGameStatData.indexjump;
            inGameStatData.maxPower = readInGameStatData.indexpower;
            inGameStatData.powerCharge = readInGameStatData.indexPcharge;

            dicLvPerInGameStatData.Add(inGameStatData.iIndex, inGameStatData);
        }
    }

    /// <summary>
    /// 월드 그랑프리 보스 데이터
    /// </summary>
    public void Init_LoadWorldGrandPrixBossData()
    {
        // Boss rows keyed by BossID. Each boss gets two reward entries: the 01 columns become
        // clearReward and the 02 columns repeatReward.
        var worldGrandPrixBossDataJSON = Resources.Load<TextAsset>(DIR_WORLDGRANDPRIX_BOSS_DATA);
        var json = worldGrandPrixBossDataJSON.text;
        var json1 = "{\"worldGrandPrixBossDataList\":" + json + "}";

        ReadWorldGrandPrixBossDataList readWorldGrandPrixBossDataList = JsonUtility.FromJson<ReadWorldGrandPrixBossDataList>(json1);
        for (int i = 0; i < readWorldGrandPrixBossDataList.worldGrandPrixBossDataList.Length; i++)
        {
            var readWorldGrandPrixBossData = readWorldGrandPrixBossDataList.worldGrandPrixBossDataList[i];
            WorldGrandPrixBossData worldGrandPrixBossData = new WorldGrandPrixBossData();

            worldGrandPrixBossData.iBossID              = readWorldGrandPrixBossData.BossID;
            worldGrandPrixBossData.iBossNameID          = readWorldGrandPrixBossData.BossNameID;
            worldGrandPrixBossData.iBossLv              = readWorldGrandPrixBossData.BossLv;
            worldGrandPrixBossData.iBossCommentID       = readWorldGrandPrixBossData.BossCommentID;
            worldGrandPrixBossData.iBossLvCap           = readWorldGrandPrixBossData.BossLvCap;
            worldGrandPrixBossData.iChallengeCost       = readWorldGrandPrixBossData.ChallengeCost;
            worldGrandPrixBossData.iChallengeCostVal    = readWorldGrandPrixBossData.ChallengeCostVal;

            RewardInfo clearRewardInfo                  = new RewardInfo();
            clearRewardInfo.iRewardIdx                  = readWorldGrandPrixBossData.RewardIdx01;
            clearRewardInfo.iRewardVal                  = readWorldGrandPrixBossData.RewardVal01;
            worldGrandPrixBossData.clearReward          = clearRewardInfo;

            RewardInfo repeatRewardInfo                 = new RewardInfo();
            repeatRewardInfo.iRewardIdx                 = readWorldGrandPrixBossData.RewardIdx02;
            repeatRewardInfo.iRewardVal                 = readWorldGrandPrixBossData.RewardVal02;
            worldGrandPrixBossData.repeatReward         = repeatRewardInfo;

            dicWorldGrandPrixBossData.Add(worldGrandPrixBossData.iBossID, worldGrandPrixBossData);
        }
    }

    /// <summary>
    /// 멀티모드 레이싱 복장 데이터
    /// </summary>
    public void Init_LoadMultyModeRacingCloth()
    {
        // Multiplayer outfit rows keyed by Index. Each part has a model and a material column; a
        // part whose column is empty or '0' keeps an unset path.
        var multyModeRacingCloth = Resources.Load<TextAsset>(DIR_MULTY_MODE_RACING_CLOTH);
        var json = multyModeRacingCloth.text;
        var json1 = "{\"racingClothDataList\":" + json + "}";

        ReadMultyCharClothDataList readMultyCharClothDataList = JsonUtility.FromJson<ReadMultyCharClothDataList>(json1);
        for (int i = 0; i < readMultyCharClothDataList.racingClothDataList.Length; ++i)
        {
            var readMultyCharClothData = readMultyCharClothDataList.racingClothDataList[i];
            MultyRacingClothData multyRacingClothData = new MultyRacingClothData();

            multyRacingClothData.iIndex = readMultyCharClothData.Index;
            multyRacingClothData.iBodyID = readMultyCharClothData.bodyID;
            
            if (readMultyCharClothData.mHelmatModel != string.Empty && readMultyCharClothData.mHelmatModel != "0")
            {
                // Same path rule as the look-out table: model name plus '_setup' under
                // FBXModels/AllModel/, material name under its Materials subfolder.
                multyRacingClothData.strHelmatPath = "FBXModels/AllModel/" + readMultyCharClothData.mHelmatModel + "_setup";
            }
            if (readMultyCharClothData.mHelmatMat != string.Empty && readMultyCharClothData.mHelmatMat != "0")
            {
                multyRacingClothData.strHelmatMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mHelmatMat;
            }
            if (readMultyCharClothData.mJerseyModel != string.Empty && readMultyCharClothData.mJerseyModel != "0")
            {
                multyRacingClothData.strJerseyPath = "FBXModels/AllModel/" + readMultyCharClothData.mJerseyModel + "_setup";
            }
            if (readMultyCharClothData.mJerseyMat != string.Empty && readMultyCharClothData.mJerseyMat != "0")
            {
                multyRacingClothData.strJerseyMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mJerseyMat;
            }
            if (readMultyCharClothData.mPantModel != string.Empty && readMultyCharClothData.mPantModel != "0")
            {
                multyRacingClothData.strPantsPath = "FBXModels/AllModel/" + readMultyCharClothData.mPantModel + "_setup";
            }
            if (readMultyCharClothData.mPantMat != string.Empty && readMultyCharClothData.mPantMat != "0")
            {
                multyRacingClothData.strPantsMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mPantMat;
            }
            if (readMultyCharClothData.mGloveModel != string.Empty && readMultyCharClothData.mGloveModel != "0")
            {
                multyRacingClothData.strGlovePath = "FBXModels/AllModel/" + readMultyCharClothData.mGloveModel + "_setup";
            }
            if (readMultyCharClothData.mGloveMat != string.Empty && readMultyCharClothData.mGloveMat != "0")
            {
                multyRacingClothData.strGloveMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mGloveMat;
            }
            if (readMultyCharClothData.mSafePadModel != string.Empty && readMultyCharClothData.mSafePadModel != "0")
            {
                multyRacingClothData.strSafePadPath = "FBXModels/AllModel/" + readMultyCharClothData.mSafePadModel + "_setup";
            }
            if (readMultyCharClothData.mSafePadMat != string.Empty && readMultyCharClothData.mSafePadMat != "0")
            {
                multyRacingClothData.strSafePadMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mSafePadMat;
            }
            if (readMultyCharClothData.mShoseModel != string.Empty && readMultyCharClothData.mShoseModel != "0")
            {
                multyRacingClothData.strShosePath = "FBXModels/AllModel/" + readMultyCharClothData.mShoseModel + "_setup";
            }
            if (readMultyCharClothData.mShoseMat != string.Empty && readMultyCharClothData.mShoseMat != "0")
            {
                multyRacingClothData.strShoseMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mShoseMat;
            }
            if (readMultyCharClothData.mFrameModel != string.Empty && readMultyCharClothData.mFrameModel != "0")
            {
                multyRacingClothData.strFramePath = "FBXModels/AllModel/" + readMultyCharClothData.mFrameModel + "_setup";
            }
            if (readMultyCharClothData.mFrameMat != string.Empty && readMultyCharClothData.mFrameMat != "0")
            {
                multyRacingClothData.strFrameMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mFrameMat;
            }
            if (readMultyCharClothData.mSusModel != string.Empty && readMultyCharClothData.mSusModel != "0")
            {
                multyRacingClothData.strSusPath = "FBXModels/AllModel/" + readMultyCharClothData.mSusModel + "_setup";
            }
            if (readMultyCharClothData.mSusMat != string.Empty && readMultyCharClothData.mSusMat != "0")
            {
                multyRacingClothData.strSusMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mSusMat;
            }
            if (readMultyCharClothData.mCrankModel != string.Empty && readMultyCharClothData.mCrankModel != "0")
            {
                multyRacingClothData.strCrankPath = "FBXModels/AllModel/" + readMultyCharClothData.mCrankModel + "_setup";
            }
            if (readMultyCharClothData.mCrankMat != string.Empty && readMultyCharClothData.mCrankMat != "0")
            {
                multyRacingClothData.strCrankMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mCrankMat;
            }
            if (readMultyCharClothData.mFrontWModel != string.Empty && readMultyCharClothData.mFrontWModel != "0")
            {
                multyRacingClothData.strFrontWPath = "FBXModels/AllModel/" + readMultyCharClothData.mFrontWModel + "_setup";
            }
            if (readMultyCharClothData.mFrontWMat != string.Empty && readMultyCharClothData.mFrontWMat != "0")
            {
                multyRacingClothData.strFrontWMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mFrontWMat;
            }
            if (readMultyCharClothData.mRearWModel != string.Empty && readMultyCharClothData.mRearWModel != "0")
            {
                multyRacingClothData.strRearWPath = "FBXModels/AllModel/" + readMultyCharClothData.mRearWModel + "_setup";
            }
            if (readMultyCharClothData.mRearWMat != string.Empty && readMultyCharClothData.mRearWMat != "0")
            {
                multyRacingClothData.strRearWMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mRearWMat;
            }
            if (readMultyCharClothData.mSeatModel != string.Empty && readMultyCharClothData.mSeatModel != "0")
            {
                multyRacingClothData.strSeatPath = "FBXModels/AllModel/" + readMultyCharClothData.mSeatModel + "_setup";
            }
            if (readMultyCharClothData.mSeatMat != string.Empty && readMultyCharClothData.mSeatMat != "0")
            {
                multyRacingClothData.strSeatMatPath = "FBXModels/AllModel/Materials/" + readMultyCharClothData.mSeatMat;
            }

            dicMultyRaingClothData.Add(multyRacingClothData.iIndex, multyRacingClothData);
        }
    }

    /// <summary>
    /// 보스 룩아웃 데이터
    /// </summary>
    public void Init_LoadBossLookOutData()
    {
        // Boss look-out rows keyed by ID. Every path is built without checking for '0', so a '0'
        // column still yields a path such as FBXModels/AllModel/0_setup.
        var bossLookoutInfoDataJSON = Resources.Load<TextAsset>(DIR_BOSS_LOOKOUT_DATA);
        string json = bossLookoutInfoDataJSON.text;
        string json1 = "{\"bossLookOutDataList\":" + json + "}";

        ReadBossLookOutDataList readBossLookoutDataList = JsonUtility.FromJson<ReadBossLookOutDataList>(json1);
        for (int i = 0; i < readBossLookoutDataList.bossLookOutDataList.Length; i++)
        {
            var readBossLookoutData = readBossLookoutDataList.bossLookOutDataList[i];
            BossLookoutInfoData bossLookoutInfoData = new BossLookoutInfoData();

            bossLookoutInfoData.iBossID                 = readBossLookoutData.ID;
            bossLookoutInfoData.iBodyID = readBossLookoutData.bodyID;
            // Three icon names come from one column by appending '__a', '__b' and '__c'.
            bossLookoutInfoData.strBossIconA            = readBossLookoutData.bossicon_info + "__a";
            bossLookoutInfoData.strBossIconB            = readBossLookoutData.bossicon_info + "__b";
            bossLookoutInfoData.strBossIconC            = readBossLookoutData.bossicon_info + "__c";
            bossLookoutInfoData.strHelmat               = "FBXModels/AllModel/" + readBossLookoutData.helmat + "_setup";
            bossLookoutInfoData.strHelmat_Texture       = "FBXModels/AllModel/Materials/" + readBossLookoutData.helmat_texture;
            bossLookoutInfoData.strJersey               = "FBXModels/AllModel/" + readBossLookoutData.jersey + "_setup";
            bossLookoutInfoData.strJersey_Texture       = "FBXModels/AllModel/Materials/" + readBossLookoutData.jersey_texture;
            bossLookoutInfoData.strPants                = "FBXModels/AllModel/" + readBossLookoutData.pants + "_setup";
            bossLookoutInfoData.strPants_Texture        = "FBXModels/AllModel/Materials/" + readBossLookoutData.pants_texture;
            bossLookoutInfoData.strGlove                = "FBXModels/AllModel/" + readBossLookoutData.glove + "_setup";
            bossLookoutInfoData.strGlove_Texture        = "FBXModels/AllModel/Materials/" + readBossLookoutData.glove_texture;
            bossLookoutInfoData.strShoes                = "FBXModels/AllModel/" + readBossLookoutData.shoes + "_setup";
            bossLookoutInfoData.strShoes_Texture        = "FBXModels/AllModel/Materials/" + readBossLookoutData.shoes_texture;
            bossLookoutInfoData.strSafePad              = "FBXModels/AllModel/" + readBossLookoutData.safePad + "_setup";
            bossLookoutInfoData.strSafePad_Texture      = "FBXModels/AllModel/Materials/" + readBossLookoutData.safePad_texture;
            bossLookoutInfoData.strBFrame               = "FBXModels/AllModel/" + readBossLookoutData.bFrame + "_setup";
            bossLookoutInfoData.strBFrame_Texture       = "FBXModels/AllModel/Materials/" + readBossLookoutData.bFrame_texture;
            bossLookoutInfoData.strBSus                 = "FBXModels/AllModel/" + readBossLookoutData.bSus + "_setup";
            bossLookoutInfoData.strBSus_Texture         = "FBXModels/AllModel/Materials/" + readBossLookoutData.bSus_texture;
            bossLookoutInfoData.strBGear                = "FBXModels/AllModel/" + readBossLookoutData.bGear + "_setup";
            bossLookoutInfoData.strBGear_Texture        = "FBXModels/AllModel/Materials/" + readBossLookoutData.bGear_texture;
            bossLookoutInfoData.strBFrontWheel          = "FBXModels/AllModel/" + readBossLookoutData.bFrontWheel + "_setup";
            bossLookoutInfoData.strBFrontWheel_Texture  = "FBXModels/AllModel/Materials/" + readBossLookoutData.bFrontWheel_texture;
            bossLookoutInfoData.strBRearWheel           = "FBXModels/AllModel/" + readBossLookoutData.bRearWheel + "_setup";
            bossLookoutInfoData.strBRearWheel_Texture   = "FBXModels/AllModel/Materials/" + readBossLookoutData.bRearWheel_texture;
            bossLookoutInfoData.strBSad                 = "FBXModels/AllModel/" + readBossLookoutData.bSad + "_setup";
            bossLookoutInfoData.strBSad_Texture         = "FBXModels/AllModel/Materials/" + readBossLookoutData.bSad_texture;

            dicBossLookOutInfoData.Add(bossLookoutInfoData.iBossID, bossLookoutInfoData);
        }
    }

    /// <summary>
    /// AI 데이터
    /// </summary>
    public void Init_LoadAIData()
    {
        // AI rows: stat indexes, three tiers of eleven skill slots, icons and outfit paths, all
        // keyed by Index.
        var aiDataJSON = Resources.Load<TextAsset>(DIR_AIDATA);
        string json = aiDataJSON.text;
        string json1 = "{\"aiDataList\":" + json + "}";

        ReadAIDataList readAIDataList = JsonUtility.FromJson<ReadAIDataList>(json1);

        // Creates an empty list for each opponent level 1 through 50 before any row is read. A row
        // added to these lists whose VsPlayerLv is outside 1..50 has no list, and the indexer
        // throws further down.
        for(int i = 1; i <= 50; ++i)
        {
            dicPveAiPerLvData.Add(i, new List<int>());
        }

        for (int i = 0; i < readAIDataList.aiDataList.Length; i++)
        {
            var readAIData = readAIDataList.aiDataList[i];
            AIData aiData = new AIData();

            aiData.iAIIndex = readAIData.Index;
            aiData.aiName = readAIData.aiName;

            aiData.iVsPlayerLv = readAIData.VsPlayerLv;

            aiData.iSpeedIdx = readAIData.speedIdx;
            aiData.iZToHIdx = readAIData.zToHIdx;
            aiData.runSpeedIndex = readAIData.runIdx;
            aiData.jumpIndex = readAIData.jumpIdx;
            aiData.maxBoosterIndex = readAIData.powerIdx;
            aiData.boosterChargeIndex = readAIData.ChargeIdx;

            // High-tier slots 0 to 10 come from the Skill00H to Skill10H columns; the middle and
            // low tiers below repeat this with the M and L columns. The slot key matches the
            // column number, so slot 3 holds Skill03.
            AISkillInfo highSkillInfo_1 = new AISkillInfo();
            highSkillInfo_1.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_1.iSkillID = readAIData.Skill00HID;
            highSkillInfo_1.iSkillTier = readAIData.Skill00HTier;
            highSkillInfo_1.iSkillRate = readAIData.Skill00HRate;
            aiData.highSkillInfoDic.Add(0, highSkillInfo_1);

            AISkillInfo highSkillInfo_2 = new AISkillInfo();
            highSkillInfo_2.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_2.iSkillID = readAIData.Skill01HID;
            highSkillInfo_2.iSkillTier = readAIData.Skill01HTier;
            highSkillInfo_2.iSkillRate = readAIData.Skill01HRate;
            aiData.highSkillInfoDic.Add(1, highSkillInfo_2);

            AISkillInfo highSkillInfo_3 = new AISkillInfo();
            highSkillInfo_3.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_3.iSkillID = readAIData.Skill02HID;
            highSkillInfo_3.iSkillTier = readAIData.Skill02HTier;
            highSkillInfo_3.iSkillRate = readAIData.Skill02HRate;
            aiData.highSkillInfoDic.Add(2, highSkillInfo_3);

            AISkillInfo highSkillInfo_4 = new AISkillInfo();
            highSkillInfo_4.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_4.iSkillID = readAIData.Skill03HID;
            highSkillInfo_4.iSkillTier = readAIData.Skill03HTier;
            highSkillInfo_4.iSkillRate = readAIData.Skill03HRate;
            aiData.highSkillInfoDic.Add(3, highSkillInfo_4);

            AISkillInfo highSkillInfo_5 = new AISkillInfo();
            highSkillInfo_5.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_5.iSkillID = readAIData.Skill04HID;
            highSkillInfo_5.iSkillTier = readAIData.Skill04HTier;
            highSkillInfo_5.iSkillRate = readAIData.Skill04HRate;
            aiData.highSkillInfoDic.Add(4, highSkillInfo_5);

            AISkillInfo highSkillInfo_6 = new AISkillInfo();
            highSkillInfo_6.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_6.iSkillID = readAIData.Skill05HID;
            highSkillInfo_6.iSkillTier = readAIData.Skill05HTier;
            highSkillInfo_6.iSkillRate = readAIData.Skill05HRate;
            aiData.highSkillInfoDic.Add(5, highSkillInfo_6);

            AISkillInfo highSkillInfo_7 = new AISkillInfo();
            highSkillInfo_7.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_7.iSkillID = readAIData.Skill06HID;
            highSkillInfo_7.iSkillTier = readAIData.Skill06HTier;
            highSkillInfo_7.iSkillRate = readAIData.Skill06HRate;
            aiData.highSkillInfoDic.Add(6, highSkillInfo_7);

            AISkillInfo highSkillInfo_8 = new AISkillInfo();
            highSkillInfo_8.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_8.iSkillID = readAIData.Skill07HID;
            highSkillInfo_8.iSkillTier = readAIData.Skill07HTier;
            highSkillInfo_8.iSkillRate = readAIData.Skill07HRate;
            aiData.highSkillInfoDic.Add(7, highSkillInfo_8);

            AISkillInfo highSkillInfo_9 = new AISkillInfo();
            highSkillInfo_9.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_9.iSkillID = readAIData.Skill08HID;
            highSkillInfo_9.iSkillTier = readAIData.Skill08HTier;
            highSkillInfo_9.iSkillRate = readAIData.Skill08HRate;
            aiData.highSkillInfoDic.Add(8, highSkillInfo_9);

            AISkillInfo highSkillInfo_10 = new AISkillInfo();
            highSkillInfo_10.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_10.iSkillID = readAIData.Skill09HID;
            highSkillInfo_10.iSkillTier = readAIData.Skill09HTier;
            highSkillInfo_10.iSkillRate = readAIData.Skill09HRate;
            aiData.highSkillInfoDic.Add(9, highSkillInfo_10);

            AISkillInfo highSkillInfo_11 = new AISkillInfo();
            highSkillInfo_11.skillHeight = SKILL_HEIGHT.HIGH;
            highSkillInfo_11.iSkillID = readAIData.Skill10HID;
            highSkillInfo_11.iSkillTier = readAIData.Skill10HTier;
            highSkillInfo_11.iSkillRate = readAIData.Skill10HRate;
            aiData.highSkillInfoDic.Add(10, highSkillInfo_11);

            AISkillInfo mediumSkillInfo_1 = new AISkillInfo();
            mediumSkillInfo_1.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_1.iSkillID = readAIData.Skill00MID;
            mediumSkillInfo_1.iSkillTier = readAIData.Skill00MTier;
            mediumSkillInfo_1.iSkillRate = readAIData.Skill00MRate;
            aiData.middleSkillInfoDic.Add(0, mediumSkillInfo_1);

            AISkillInfo mediumSkillInfo_2 = new AISkillInfo();
            mediumSkillInfo_2.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_2.iSkillID = readAIData.Skill01MID;
            mediumSkillInfo_2.iSkillTier = readAIData.Skill01MTier;
            mediumSkillInfo_2.iSkillRate = readAIData.Skill01MRate;
            aiData.middleSkillInfoDic.Add(1, mediumSkillInfo_2);

            AISkillInfo mediumSkillInfo_3 = new AISkillInfo();
            mediumSkillInfo_3.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_3.iSkillID = readAIData.Skill02MID;
            mediumSkillInfo_3.iSkillTier = readAIData.Skill02MTier;
            mediumSkillInfo_3.iSkillRate = readAIData.Skill02MRate;
            aiData.middleSkillInfoDic.Add(2, mediumSkillInfo_3);

            AISkillInfo mediumSkillInfo_4 = new AISkillInfo();
            mediumSkillInfo_4.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_4.iSkillID = readAIData.Skill03MID;
            mediumSkillInfo_4.iSkillTier = readAIData.Skill03MTier;
            mediumSkillInfo_4.iSkillRate = readAIData.Skill03MRate;
            aiData.middleSkillInfoDic.Add(3, mediumSkillInfo_4);

            AISkillInfo mediumSkillInfo_5 = new AISkillInfo();
            mediumSkillInfo_5.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_5.iSkillID = readAIData.Skill04MID;
            mediumSkillInfo_5.iSkillTier = readAIData.Skill04MTier;
            mediumSkillInfo_5.iSkillRate = readAIData.Skill04MRate;
            aiData.middleSkillInfoDic.Add(4, mediumSkillInfo_5);

            AISkillInfo mediumSkillInfo_6 = new AISkillInfo();
            mediumSkillInfo_6.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_6.iSkillID = readAIData.Skill05MID;
            mediumSkillInfo_6.iSkillTier = readAIData.Skill05MTier;
            mediumSkillInfo_6.iSkillRate = readAIData.Skill05MRate;
            aiData.middleSkillInfoDic.Add(5, mediumSkillInfo_6);

            AISkillInfo mediumSkillInfo_7 = new AISkillInfo();
            mediumSkillInfo_7.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_7.iSkillID = readAIData.Skill06MID;
            mediumSkillInfo_7.iSkillTier = readAIData.Skill06MTier;
            mediumSkillInfo_7.iSkillRate = readAIData.Skill06MRate;
            aiData.middleSkillInfoDic.Add(6, mediumSkillInfo_7);

            AISkillInfo mediumSkillInfo_8 = new AISkillInfo();
            mediumSkillInfo_8.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_8.iSkillID = readAIData.Skill07MID;
            mediumSkillInfo_8.iSkillTier = readAIData.Skill07MTier;
            mediumSkillInfo_8.iSkillRate = readAIData.Skill07MRate;
            aiData.middleSkillInfoDic.Add(7, mediumSkillInfo_8);

            AISkillInfo mediumSkillInfo_9 = new AISkillInfo();
            mediumSkillInfo_9.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_9.iSkillID = readAIData.Skill08MID;
            mediumSkillInfo_9.iSkillTier = readAIData.Skill08MTier;
            mediumSkillInfo_9.iSkillRate = readAIData.Skill08MRate;
            aiData.middleSkillInfoDic.Add(8, mediumSkillInfo_9);

            AISkillInfo mediumSkillInfo_10 = new AISkillInfo();
            mediumSkillInfo_10.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_10.iSkillID = readAIData.Skill09MID;
            mediumSkillInfo_10.iSkillTier = readAIData.Skill09MTier;
            mediumSkillInfo_10.iSkillRate = readAIData.Skill09MRate;
            aiData.middleSkillInfoDic.Add(9, mediumSkillInfo_10);

            AISkillInfo mediumSkillInfo_11 = new AISkillInfo();
            mediumSkillInfo_11.skillHeight = SKILL_HEIGHT.MIDDLE;
            mediumSkillInfo_11.iSkillID = readAIData.Skill10MID;
            mediumSkillInfo_11.iSkillTier = readAIData.Skill10MTier;
            mediumSkillInfo_11.iSkillRate = readAIData.Skill10MRate;
            aiData.middleSkillInfoDic.Add(10, mediumSkillInfo_11);

            AISkillInfo lowSkillInfo_1 = new AISkillInfo();
            lowSkillInfo_1.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_1.iSkillID = readAIData.Skill00LID;
            lowSkillInfo_1.iSkillTier = readAIData.Skill00LTier;
            lowSkillInfo_1.iSkillRate = readAIData.Skill00LRate;
            aiData.lowSkillInfoDic.Add(0, lowSkillInfo_1);

            AISkillInfo lowSkillInfo_2 = new AISkillInfo();
            lowSkillInfo_2.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_2.iSkillID = readAIData.Skill01LID;
            lowSkillInfo_2.iSkillTier = readAIData.Skill01LTier;
            lowSkillInfo_2.iSkillRate = readAIData.Skill01LRate;
            aiData.lowSkillInfoDic.Add(1, lowSkillInfo_2);

            AISkillInfo lowSkillInfo_3 = new AISkillInfo();
            lowSkillInfo_3.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_3.iSkillID = readAIData.Skill02LID;
            lowSkillInfo_3.iSkillTier = readAIData.Skill02LTier;
            lowSkillInfo_3.iSkillRate = readAIData.Skill02LRate;
            aiData.lowSkillInfoDic.Add(2, lowSkillInfo_3);

            AISkillInfo lowSkillInfo_4 = new AISkillInfo();
            lowSkillInfo_4.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_4.iSkillID = readAIData.Skill03LID;
            lowSkillInfo_4.iSkillTier = readAIData.Skill03LTier;
            lowSkillInfo_4.iSkillRate = readAIData.Skill03LRate;
            aiData.lowSkillInfoDic.Add(3, lowSkillInfo_4);

            AISkillInfo lowSkillInfo_5 = new AISkillInfo();
            lowSkillInfo_5.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_5.iSkillID = readAIData.Skill04LID;
            lowSkillInfo_5.iSkillTier = readAIData.Skill04LTier;
            lowSkillInfo_5.iSkillRate = readAIData.Skill04LRate;
            aiData.lowSkillInfoDic.Add(4, lowSkillInfo_5);

            AISkillInfo lowSkillInfo_6 = new AISkillInfo();
            lowSkillInfo_6.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_6.iSkillID = readAIData.Skill05LID;
            lowSkillInfo_6.iSkillTier = readAIData.Skill05LTier;
            lowSkillInfo_6.iSkillRate = readAIData.Skill05LRate;
            aiData.lowSkillInfoDic.Add(5, lowSkillInfo_6);

            AISkillInfo lowSkillInfo_7 = new AISkillInfo();
            lowSkillInfo_7.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_7.iSkillID = readAIData.Skill06LID;
            lowSkillInfo_7.iSkillTier = readAIData.Skill06LTier;
            lowSkillInfo_7.iSkillRate = readAIData.Skill06LRate;
            aiData.lowSkillInfoDic.Add(6, lowSkillInfo_7);

            AISkillInfo lowSkillInfo_8 = new AISkillInfo();
            lowSkillInfo_8.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_8.iSkillID = readAIData.Skill07LID;
            lowSkillInfo_8.iSkillTier = readAIData.Skill07LTier;
            lowSkillInfo_8.iSkillRate = readAIData.Skill07LRate;
            aiData.lowSkillInfoDic.Add(7, lowSkillInfo_8);

            AISkillInfo lowSkillInfo_9 = new AISkillInfo();
            lowSkillInfo_9.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_9.iSkillID = readAIData.Skill08LID;
            lowSkillInfo_9.iSkillTier = readAIData.Skill08LTier;
            lowSkillInfo_9.iSkillRate = readAIData.Skill08LRate;
            aiData.lowSkillInfoDic.Add(8, lowSkillInfo_9);

            AISkillInfo lowSkillInfo_10 = new AISkillInfo();
            lowSkillInfo_10.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_10.iSkillID = readAIData.Skill09LID;
            lowSkillInfo_10.iSkillTier = readAIData.Skill09LTier;
            lowSkillInfo_10.iSkillRate = readAIData.Skill09LRate;
            aiData.lowSkillInfoDic.Add(9, lowSkillInfo_10);

            AISkillInfo lowSkillInfo_11 = new AISkillInfo();
            lowSkillInfo_11.skillHeight = SKILL_HEIGHT.LOW;
            lowSkillInfo_11.iSkillID = readAIData.Skill10LID;
            lowSkillInfo_11.iSkillTier = readAIData.Skill10LTier;
            lowSkillInfo_11.iSkillRate = readAIData.Skill10LRate;
            aiData.lowSkillInfoDic.Add(10, lowSkillInfo_11);

            // Icon names follow the boss pattern with '__a', '__b' and '__c'; when the column is
            // '0' the icon fields keep their initial values.
            if (readAIData.icon_info != "0")
            {
                aiData.strBossIconA = readAIData.icon_info + "__a";
                aiData.strBossIconB = readAIData.icon_info + "__b";
                aiData.strBossIconC = readAIData.icon_info + "__c";
            }

            aiData.iBodyID = readAIData.bodyID;

            // Wear parts store an empty string when their column is '0', so callers can test for
            // an empty path.
            if (readAIData.helmat != "0")
            {
                aiData.helmatPath = "FBXModels/AllModel/" + readAIData.helmat + "_setup";
            }
            else
            {
                aiData.helmatPath = string.Empty;
            }

            if (readAIData.helmatTexture != "0")
            {
                aiData.helmatTexturePath = "FBXModels/AllModel/Materials/" + readAIData.helmatTexture;
            }
            else
            {
                aiData.helmatTexturePath = string.Empty;
            }

            if (readAIData.jersey != "0")
            {
                aiData.jerseyPath = "FBXModels/AllModel/" + readAIData.jersey + "_setup";
            }
            else
            {
                aiData.jerseyPath = string.Empty;
            }

            if (readAIData.jerseyTexture != "0")
            {
                aiData.jerseyTexturePath = "FBXModels/AllModel/Materials/" + readAIData.jerseyTexture;
            }
            else
            {
                aiData.jerseyTexturePath = string.Empty;
            }

            if (readAIData.pants != "0")
            {
                aiData.pantsPath = "FBXModels/AllModel/" + readAIData.pants + "_setup";
            }
            else
            {
                aiData.pantsPath = string.Empty;
            }

            if (readAIData.pantsTexture != "0")
            {
                aiData.pantsTexturePath = "FBXModels/AllModel/Materials/" + readAIData.pantsTexture;
            }
            else
            {
                aiData.pantsTexturePath = string.Empty;
            }

            if (readAIData.gloves != "0")
            {
                aiData.glovesPath = "FBXModels/AllModel/" + readAIData.gloves + "_setup";
            }
            else
            {
                aiData.glovesPath = string.Empty;
            }

            if (readAIData.glovesTexture != "0")
            {
                aiData.glovesTexturePath = "FBXModels/AllModel/Materials/" + readAIData.glovesTexture;
            }
            else
            {
                aiData.glovesTexturePath = string.Empty;
            }

            if (readAIData.shoes != "0")
            {
                aiData.shoesPath = "FBXModels/AllModel/" + readAIData.shoes + "_setup";
            }
            else
            {
                aiData.shoesPath = string.Empty;
            }

            if (readAIData.shoesTexture != "0")
            {
                aiData.shoesTexturePath = "FBXModels/AllModel/Materials/" + readAIData.shoesTexture;
            }
            else
            {
                aiData.shoesTexturePath = string.Empty;
            }

            if (readAIData.safePad != "0")
            {
                aiData.safePadPath = "FBXModels/AllModel/" + readAIData.safePad + "_setup";
            }
            else
            {
                aiData.safePadPath = string.Empty;
            }

            if (readAIData.safePadTexture != "0")
            {
                aiData.safePadTexturePath = "FBXModels/AllModel/Materials/" + readAIData.safePadTexture;
            }
            else
            {
                aiData.safePadTexturePath = string.Empty;
            }

            // Bike parts have no '0' check: every AI row gets six bike model paths and six texture
            // paths built from the column values.
            aiData.bFramePath = "FBXModels/AllModel/" + readAIData.bFrame + "_setup";
            aiData.bFrameTexturePath = "FBXModels/AllModel/Materials/" + readAIData.bFrameTexture;
            aiData.bSusPath = "FBXModels/AllModel/" + readAIData.bSus + "_setup";
            aiData.bSusTexturePath = "FBXModels/AllModel/Materials/" + readAIData.bSusTexture;
            aiData.bGearPath = "FBXModels/AllModel/" + readAIData.bGear + "_setup";
            aiData.bGearTexturePath = "FBXModels/AllModel/Materials/" + readAIData.bGearTexture;
            aiData.bFrontWheelPath = "FBXModels/AllModel/" + readAIData.bFrontWheel + "_setup";
            aiData.bFrontWheelTexturePath = "FBXModels/AllModel/Materials/" + readAIData.bFrontWheelTexture;
            aiData.bRearWheelPath = "FBXModels/AllModel/" + readAIData.bRearWheel + "_setup";
            aiData.bRearWheelTexturePath = "FBXModels/AllModel/Materials/" + readAIData.bRearWheelTexture;
            aiData.bSaddlePath = "FBXModels/AllModel/" + readAIData.bSaddle + "_setup";
            aiData.bSaddleTexturePath = "FBXModels/AllModel/Materials/" + readAIData.bSaddleTexture;

            dicAIData.Add(aiData.iAIIndex, aiData);

            // Rows whose index is below 29000001 are also appended, in file order, to the list for
            // their VsPlayerLv; other rows are reachable only through dicAIData.
            if (aiData.iAIIndex < 29000001)
            {
                dicPveAiPerLvData[aiData.iVsPlayerLv].Add(aiData.iAIIndex);
            }
        }
    }

    /// <summary>
    /// 강화 / 분해 데이터
    /// </summary>
    public void Init_LoadItemEnchantDisassembleData()
    {
        // The wrapper is assembled in two pieces but gives the same object form as the other
        // loaders.
        var enchantDisassembleJSon = Resources.Load<TextAsset>(DIR_ITEM_ENCHANT_DISASSEMBLE_DATA);
        var json = "{\"enchantDisassembleDatas\":";
        var json1 = enchantDisassembleJSon.text;
        var json2 = json + json1 + "}";

        ReadEnchantDisassembleDataList readEnchantDisassembleDataList = JsonUtility.FromJson<ReadEnchantDisassembleDataList>(json2);
        for(int i = 0; i < readEnchantDisassembleDataList.enchantDisassembleDatas.Length; i++)
        {
            var readEnchantData = readEnchantDisassembleDataList.enchantDisassembleDatas[i];

            // Grade and type strings go through the same converters as items, so an unknown grade
            // becomes NONE and an unmatched type string becomes RESOURCE_GOLD; the manager files
            // the row under that pair.
            var enchantItemGrade = Get_ItemGrade(readEnchantData.ItemGrade);
            var enchantItemType = Get_ItemType(readEnchantData.ItemType);
            TableItemEnchantDisassemleData tableEnchantItemDate = new TableItemEnchantDisassemleData(readEnchantData);

            tableItemEnchantDisassembleManager.Add(enchantItemGrade, enchantItemType, tableEnchantItemDate);
        }
    }

    /// <summary>
    /// Each row pairs a statistics key with its upper key, stored by key for Get_UpperKey.
    /// </summary>
    private void Init_LoadStatisticsKeyList()
    {
        var statisticsKeyJSon = Resources.Load<TextAsset>(DIR_STATISTICS_DATA);
        var json = "{\"statisticsKeyList\":";
        var json1 = statisticsKeyJSon.text;
        var json2 = json + json1 + "}";

        ReadStatisticsKeyList readStatisticsKeyList = JsonUtility.FromJson<ReadStatisticsKeyList>(json2);

        for(int i = 0; i < readStatisticsKeyList.statisticsKeyList.Length; ++i)
        {
            var readStatisticsKey = readStatisticsKeyList.statisticsKeyList[i];
            StatisticsKey statisticsKey = new StatisticsKey(readStatisticsKey.key, readStatisticsKey.upperKey);

            dicStatistics.Add(statisticsKey.key, statisticsKey);
        }
    }

    private void Init_LoadAchievementDataList()
    {
        var achievementDataJSon = Resources.Load<TextAsset>(DIR_ACHIEVEMENT_DATA);
        string json = "{\"achievementList\":";
        string json1 = achievementDataJSon.text;
        string json2 = json + json1 + "}";
        
        ReadAchievementDataList readAchievementList = JsonUtility.FromJson<ReadAchievementDataList>(json2);

        for (int i = 0; i < readAchievementList.achievementList.Length; ++i)
        {
            var readAievement = readAchievementList.achievementList[i];

            // Each achievement gets exactly three goals, one per Count/Reward column pair, all
            // sharing the row's RewardKey cast to TYPE_KEY.
            AchievementGoalInfo[] goalInfoArray = new AchievementGoalInfo[3];
            goalInfoArray[0] = new AchievementGoalInfo(readAievement.Count1, (TYPE_KEY)readAievement.RewardKey, readAievement.Reward1);
            goalInfoArray[1] = new AchievementGoalInfo(readAievement.Count2, (TYPE_KEY)readAievement.RewardKey, readAievement.Reward2);
            goalInfoArray[2] = new AchievementGoalInfo(readAievement.Count3, (TYPE_KEY)readAievement.RewardKey, readAievement.Reward3);

            AchievementData achievementData = new AchievementData(readAievement.id, readAievement.achiveTextID, goalInfoArray);

            // Stored under the object's observerKey rather than the row id; Get_AchievementData
            // looks up the same key with an E_STATISTICS_KEY value.
            dicAchievements.Add(achievementData.observerKey, achievementData);
        }
    }

    private void Init_LoadDailyQuestDataList()
    {
        var dailyQuestDataJSon = Resources.Load<TextAsset>(DIR_DAILYQUEST_DATA);
        string json = "{\"dailyQuestList\":";
        string json1 = dailyQuestDataJSon.text;
        string json2 = json + json1 + "}";

        ReadDailyQuestList readDailyQuestDataList = JsonUtility.FromJson<ReadDailyQuestList>(json2);

        for(int i = 0; i < readDailyQuestDataList.dailyQuestList.Length; ++i)
        {
            var readDailyQuestData = readDailyQuestDataList.dailyQuestList[i];
            // Daily quest rows keyed by the object's id, with the reward key cast to TYPE_KEY the
            // same way as achievements.
            DailyQuestData dailyQuestData = new DailyQuestData(readDailyQuestData.index, readDailyQuestData.GoalAmount
                                                                 , (TYPE_KEY)readDailyQuestData.RewardKey, readDailyQuestData.RewardAmount);

            dicDailyQuestData.Add(dailyQuestData.id, dailyQuestData);
        }
    }

    /// <summary>
    /// 플랫폼 초기화
    /// </summary>
    private void Init_Platform()
    {
        // Always MOBILE here; no table affects the platform.
        platform = PLATFORM.MOBILE;
    }

    /// <summary>
    /// 장비 등급별 리스트 생성
    /// 장비 아이템 들을 넣어서 리스트 만들어줌
    /// </summary>
    /// <param name="addItem">등급별 아이템 리스트에 넣을 대상</param>
    private void Init_GradeItemList(ItemData addItem)
    {
        // Bike sets and wear sets stay out of the random pools; every other item with a grade of
        // SS to D is added, whatever its type.
        if (addItem.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SET) || addItem.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_SET)) return;

        // There is no case for NONE, so an item with an unrecognised grade string goes into no
        // pool.
        switch (addItem.itemGrade)
        {
            case ITEM_GRADE.SS: ssEquipItem.Add(addItem); break;
            case ITEM_GRADE.S: sEquipItem.Add(addItem); break;
            case ITEM_GRADE.A: aEquipItem.Add(addItem); break;
            case ITEM_GRADE.B: bEquipItem.Add(addItem); break;
            case ITEM_GRADE.C: cEquipItem.Add(addItem); break;
            case ITEM_GRADE.D: dEquipItem.Add(addItem); break;
        }
    }

    #region Get

    public PLAY_MODE Get_PlayMode() { return ePlayMode; }

    public void Set_PlayMode(PLAY_MODE eMode)
    {
        ePlayMode = eMode;
    }

    /// <summary>
    /// ItemData_New.csv
    /// </summary>
    /// <param name="UID">Match to the csv ID</param>
    /// <returns></returns>
    public ItemData Get_DBItem(int UID)
    {
        // Returns null for an unknown ID; the durability pass and the look-out loader rely on this
        // to skip missing items. The single-table getters below follow the same null-on-miss rule.
        if (!dicItemData.ContainsKey(UID)) return null;
        return dicItemData[UID];
    }

    public TextData GetTextData(int UID)
    {
        if (!dicTextData.ContainsKey(UID)) return null;
        return dicTextData[UID];
    }

    public LevelUpInfoData Get_LevelUpInfoData(int UID)
    {
        if (!dicLevelUpInfoData.ContainsKey(UID)) return null;
        return dicLevelUpInfoData[UID];
    }

    public CharacterTaskData GetCharTaskData(int UID)
    {
        if (!dicCharTaskData.ContainsKey(UID)) return null;
        return dicCharTaskData[UID];
    }

    public ShopItemData GetShopItemData(int UID)
    {
        if (!dicShopImteData.ContainsKey(UID)) return null;
        return dicShopImteData[UID];
    }

    /// <summary>
    /// 캐릭터 룩 아웃 데이터 값을 받아옴
    /// </summary>
    public ItemLookOutData GetItemLookOutData(int UID)
    {
        if (!dicItemLookOutData.ContainsKey(UID)) return null;
        return dicItemLookOutData[UID];
    }
    
    public ItemEnchantData GetItemEnchantData(int UID)
    {
        if ( !dicItemEnchantData.ContainsKey(UID) ) return null;
        return dicItemEnchantData[UID];
    }
    
    /// <summary>
    /// Returns the shared manager object itself, so callers read the data loaded in Awake.
    /// </summary>
    public TableRandomBoxManager Get_RandomBoxManager()       { return tableRandomBoxData; }

    /// <summary>
    /// 스킬 구매 포인트 데이터 값을 받아옴
    /// </summary>
    public SkillBuyPointData GetSkillBuyPointData(int UID)
    {
        if (!dicSkillBuyPointData.ContainsKey(UID)) return null;
        return dicSkillBuyPointData[UID];
    }

    /// <summary>
    /// 레벨 퍼 스탯 데이터 값을 받아옴
    /// </summary>
    public LvPerStatData GetLvPerStatData( int UID )
    {
        if (!dicLvPerStatData.ContainsKey(UID)) return null;
        return dicLvPerStatData[UID];
    }

    /// <summary>
    /// 인덱스 펄 테이블 인게임 스탯 데이터 값을 반환
    /// </summary>
    public InGameStatData GetLvInGameStatData(int UID)
    {
        if (!dicLvPerInGameStatData.ContainsKey(UID)) return null;
        return dicLvPerInGameStatData[UID];
    }

    /// <summary>
    /// 월드 그랑프리 보스 테이블 데이터 값을 반환
    /// </summary>
    public WorldGrandPrixBossData GetWorldGrandPrixBossData(int UID)
    {
        if (!dicWorldGrandPrixBossData.ContainsKey(UID)) return null;
        return dicWorldGrandPrixBossData[UID];
    }

    /// <summary>
    /// 보스 룩아웃 데이터 값을 받아옴
    /// </summary>
    public BossLookoutInfoData GetBossLookOutInfoData(int UID)
    {
        if (!dicBossLookOutInfoData.ContainsKey(UID)) return null;
        return dicBossLookOutInfoData[UID];
    }

    /// <summary>
    /// AI 데이터 값을 받아옴
    /// </summary>
    public AIData GetAIData(int UID)
    {
        if (!dicAIData.ContainsKey(UID)) return null;
        return dicAIData[UID];
    }

    /// <summary>
    /// 멀티모드 플레이어 룩 아웃 데이터 값을 받아옴
    /// </summary>
    public MultyRacingClothData GetMultyRacingClothData(int UID)
    {
        if (!dicMultyRaingClothData.ContainsKey(UID)) return null;
        return dicMultyRaingClothData[UID];
    }
    
    /// <summary>
    /// payload로 받은 량만큼의 경험치를 주면 몇 레벨인지 Get
    /// </summary>
    /// <param name="totalExp"></param>
    /// <returns></returns>
    public int Get_LevelFromExp(int totalExp)
    {
        // Walks the levels in dictionary order and returns the level before the first one whose
        // cumulative total exceeds totalExp. Example: totals 0, 100 and 300 for levels 1 to 3 with
        // totalExp 150 stop at level 3 and return 2. totalExp must be at least level 1's total,
        // because level 1 has no prevLevelInfo link.
        foreach(var levelUpInfoData in dicLevelUpInfoData)
        {
            if (levelUpInfoData.Value.iTotalExp > totalExp) return levelUpInfoData.Value.prevLevelInfo.iLv;
        }
        // Reached when no level's total exceeds totalExp; the top level is fetched by the key
        // equal to Count, and the result is the constant 50 rather than that key.
        if (dicLevelUpInfoData[dicLevelUpInfoData.Count].iTotalExp <= totalExp) return 50;
        return 1;
    }

    /// <summary>
    /// BOX UID를 받아서 All In 오픈 시간을 반환
    /// </summary>
    /// <param name="boxUID"></param>
    /// <returns></returns>
    public float Get_RandomBoxOpenTime(int boxUID)
    {
        // Maps box IDs to a fixed value per tier, from 60 for bronze to 1440 for diamond; any
        // other ID also gets 1440.
        switch((TYPE_KEY)boxUID)
        {
            case TYPE_KEY.ITEM_RANDOMBOX_BRONZE: return 60.000f;
            case TYPE_KEY.ITEM_RANDOMBOX_SILVER: return 180.000f;
            case TYPE_KEY.ITEM_RANDOMBOX_GOLD: return 360.000f;
            case TYPE_KEY.ITEM_RANDOMBOX_CRYSTAL: return 720.000f;
            case TYPE_KEY.ITEM_RANDOMBOX_DIAMOND: return 1440.000f;
            default: return 1440.000f;
        }
    }

    /// <summary>
    /// Picks a random item of the given grade whose ID is not in exeptionItem. Unknown grade
    /// strings use the D list. The loop retries until it hits an allowed item, so the list must
    /// hold at least one item outside the exceptions or the call never returns. An empty list makes
    /// gradeItems[0] throw, and exeptionItem must not be null.
    /// </summary>
    public ItemData Get_RandomGradeItemDats(int[] exeptionItem, string gradeType)
    {
        List<ItemData> gradeItems;

        switch (gradeType)
        {
            case "SS": gradeItems = ssEquipItem; break;
            case "S": gradeItems = sEquipItem; break;
            case "A": gradeItems = aEquipItem; break;
            case "B": gradeItems = bEquipItem; break;
            case "C": gradeItems = cEquipItem; break;
            case "D": gradeItems = dEquipItem; break;
            default: gradeItems = dEquipItem; break;
        }

        while(true)
        {
            // Unity's integer Random.Range excludes its upper bound, so idx can land on any index
            // of the pool and never past it.
            var idx = UnityEngine.Random.Range(0, gradeItems.Count);
            var returnItem = gradeItems[idx].itemID;
            bool isExeption = Check_ExeptionItemArray(exeptionItem, returnItem);
            if (isExeption) continue;
            else return gradeItems[idx];
        }
    }

    /// <summary>
    /// Draws one of six fixed enchant materials, drawing again while the pick is listed in
    /// exeptionItem. The array must not be null, and if it lists all six the loop never ends.
    /// </summary>
    public ENCHANT_KEY Get_RandomEnchantItem(int[] exeptionItem)
    {
        while(true)
        {
            var idx = UnityEngine.Random.Range(0, 6);
            var returnItem = 0;
            switch (idx)
            {
                case 0: returnItem = (int)ENCHANT_KEY.ENCHANTITEM_02_MD400; break;
                case 1: returnItem = (int)ENCHANT_KEY.ENCHANTITEM_06_COMPRESSOR; break;
                case 2: returnItem = (int)ENCHANT_KEY.ENCHANTITEM_07_SPANNER; break;
                case 3: returnItem = (int)ENCHANT_KEY.ENCHANTITEM_09_PLASTIC_PANEL; break;
                case 4: returnItem = (int)ENCHANT_KEY.ENCHANTITEM_13_SRWING_MACHINE; break;
                case 5: returnItem = (int)ENCHANT_KEY.ENCHANTITEM_14_GLUE; break;
            }

            bool isExeption = Check_ExeptionItemArray(exeptionItem, returnItem);
            if (isExeption) continue;
            else return (ENCHANT_KEY)returnItem;
        }
    }

    /// <summary>
    /// Same draw-again loop as Get_RandomEnchantItem, over three active and three passive
    /// consumables; an exception array naming all six keeps it looping forever.
    /// </summary>
    public CONSUM_KEY Get_RandomConsumItem(int[] exeptionItem)
    {
        while (true)
        {
            var idx = UnityEngine.Random.Range(0, 6);
            var returnItem = 0;
            switch (idx)
            {
                // HP_POWDER
                case 0: returnItem = (int)CONSUM_KEY.CONSUMABLEITEM_ACTIVE_00; break;
                // POWERBLOCK
                case 1: returnItem = (int)CONSUM_KEY.CONSUMABLEITEM_ACTIVE_01; break;
                // NITRO
                case 2: returnItem = (int)CONSUM_KEY.CONSUMABLEITEM_ACTIVE_02; break;
                // PASSIVE_HP_POWDER
                case 3: returnItem = (int)CONSUM_KEY.CONSUMABLEITEM_PASSIVE_00; break;
                // PASSIVE_POWERBLOCK
                case 4: returnItem = (int)CONSUM_KEY.CONSUMABLEITEM_PASSIVE_01; break;
                // PASSIVE_NITRO
                case 5: returnItem = (int)CONSUM_KEY.CONSUMABLEITEM_PASSIVE_02; break;
            }

            bool isExeption = Check_ExeptionItemArray(exeptionItem, returnItem);
            if (isExeption) continue;
            else return (CONSUM_KEY)returnItem;
        }
    }

    /// <summary>
    /// 인자로 넘겨받은 값이 exeption 배열의 아이템ID들 중 들어있는지 확인하는 함수
    /// </summary>
    /// <param name="exeptionItem"></param>
    /// <param name="haveItem"></param>
    /// <returns></returns>
    private bool Check_ExeptionItemArray(int[] exeptionItem, int haveItem)
    {
        // Linear scan; a null array throws on Length, and an empty one excludes nothing.
        for(int i = 0; i < exeptionItem.Length; i++)
        {
            if(exeptionItem[i] == haveItem)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Sprite name per grade; NONE and any other value fall back to the D badge.
    /// </summary>
    public static string Get_GradeSpriteName(ITEM_GRADE grade)
    {
        switch (grade)
        {
            case ITEM_GRADE.SS: return "Icon_Badge_ss";
            case ITEM_GRADE.S: return "Icon_Badge_s";
            case ITEM_GRADE.A: return "Icon_Badge_a";
            case ITEM_GRADE.B: return "Icon_Badge_b";
            case ITEM_GRADE.C: return "Icon_Badge_c";
            case ITEM_GRADE.D: return "Icon_Badge_d";
            default: return "Icon_Badge_d";
        }
    }

    /// <summary>
    /// Case-sensitive exact match, so 's' or 'AA' gives NONE.
    /// </summary>
    private ITEM_GRADE Get_ItemGrade(string gradeKey)
    {
        switch (gradeKey)
        {
            case "SS": return ITEM_GRADE.SS;
            case "S": return ITEM_GRADE.S;
            case "A": return ITEM_GRADE.A;
            case "B": return ITEM_GRADE.B;
            case "C": return ITEM_GRADE.C;
            case "D": return ITEM_GRADE.D;
            default: return ITEM_GRADE.NONE;
        }
    }

    /// <summary>
    /// Order matters because most tests are substring matches and the first one that fits wins. A
    /// key containing both 'helmet' and 'speed' becomes a helmet, since equipment checks run before
    /// stat checks.
    /// </summary>
    private ITEM_TYPE Get_ItemType(string key)
    {
        // The exact-match keys come first and are case-sensitive.
        if (key == "Gold")      return ITEM_TYPE.RESOURCE_GOLD;
        if (key == "Cash")      return ITEM_TYPE.RESOURCE_CASH;
        if (key == "Trick Point")      return ITEM_TYPE.RESOURCE_TRICK;
        if (key == "Health Point")      return ITEM_TYPE.RESOURCE_ACTION_POINT;
        if (key == "Exp")       return ITEM_TYPE.RESOURCE_EXP;
        if (key == "Sec")       return ITEM_TYPE.RESOURCE_TIME;

        if (key == "Steve" || key == "SyneZa" || key == "Marie") return ITEM_TYPE.CHRACTER;

        // 'Skill' keys share RESOURCE_TRICK with 'Trick Point'.
        if (key.Contains("AiNpc")) return ITEM_TYPE.ItemType_Enemy;
        if (key.Contains("Skill")) return ITEM_TYPE.RESOURCE_TRICK;

        if (key.Contains("MapSantorini")) return ITEM_TYPE.MAP_01_SANTORINI;

        // The bike part checks run before 'bikeset', so a key containing both 'bikeframe' and
        // 'bikeset' becomes a frame.
        if (key.Contains("bikeframe")) return ITEM_TYPE.EQUIP_BIKE_FRAME;
        if (key.Contains("bikesus")) return ITEM_TYPE.EQUIP_BIKE_SUSPENSION;
        if (key.Contains("bikefront")) return ITEM_TYPE.EQUIP_BIKE_FRONTTIRE;
        if (key.Contains("bikerear")) return ITEM_TYPE.EQUIP_BIKE_REARTIRE;
        if (key.Contains("bikesad")) return ITEM_TYPE.EQUIP_BIKE_SADDLE;
        if (key.Contains("bikegear")) return ITEM_TYPE.EQUIP_BIKE_GEAR;
        if (key.Contains("bikeset")) return ITEM_TYPE.EQUIP_BIKE_SET;

        if (key.Contains("helmet")) return ITEM_TYPE.EQUIP_WEAR_HELMET;
        if (key.Contains("jersey")) return ITEM_TYPE.EQUIP_WEAR_JERSEY;
        if (key.Contains("pants")) return ITEM_TYPE.EQUIP_WEAR_PANTS;
        if (key.Contains("shoes")) return ITEM_TYPE.EQUIP_WEAR_SHOES;
        if (key.Contains("gloves")) return ITEM_TYPE.EQUIP_WEAR_GLOVES;
        // 'pad' is a plain substring test, so any key not caught earlier that contains it becomes
        // wear pads.
        if (key.Contains("pad")) return ITEM_TYPE.EQUIP_WEAR_PADS;
        if (key.Contains("costume")) return ITEM_TYPE.EQUIP_WEAR_SET;

        if (key.Contains("Material")) return ITEM_TYPE.ENCHANTITEM;

        // 'durability' maps to STAT_RUNSPEED and 'handling' to STAT_MAXBOOSTER; the item loader's
        // durability pass depends on the first of these.
        if (key.Contains("speed")) return ITEM_TYPE.STAT_TOPSPEED;
        if (key.Contains("zerotohundred")) return ITEM_TYPE.STAT_ZERO_TO_HUNDRED;
        if (key.Contains("durability")) return ITEM_TYPE.STAT_RUNSPEED;
        if (key.Contains("jump")) return ITEM_TYPE.STAT_JUMP;
        if (key.Contains("handling")) return ITEM_TYPE.STAT_MAXBOOSTER;
        if (key.Contains("boostercharge")) return ITEM_TYPE.STAT_BOOSTER_CHARGE;

        if (key.Contains("endurance")) return ITEM_TYPE.ItemType_GetStat_Endurance;
        if (key.Contains("physicalstrength")) return ITEM_TYPE.ItemType_GetStat_PhysicalStrength;
        if (key.Contains("agility")) return ITEM_TYPE.ItemType_GetStat_Agility;
        if (key.Contains("balance")) return ITEM_TYPE.ItemType_GetStat_Balance;

        // Keys matching nothing fall back to RESOURCE_GOLD, the same result as 'Gold'.
        return ITEM_TYPE.RESOURCE_GOLD;
    }

    /// <summary>
    /// Chapter to box tier: 0 to 1 bronze, 2 to 4 silver, 5 to 7 gold, 8 to 9 crystal; any other
    /// value, negatives included, gives bronze. No chapter yields diamond.
    /// </summary>
    public static TYPE_KEY Get_RandomBoxReward(int chapterIndex)
    {
        switch(chapterIndex)
        {
            case 0:
            case 1: return TYPE_KEY.ITEM_RANDOMBOX_BRONZE;

            case 2:
            case 3:
            case 4: return TYPE_KEY.ITEM_RANDOMBOX_SILVER;

            case 5:
            case 6:
            case 7: return TYPE_KEY.ITEM_RANDOMBOX_GOLD;

            case 8:
            case 9: return TYPE_KEY.ITEM_RANDOMBOX_CRYSTAL;
            default: return TYPE_KEY.ITEM_RANDOMBOX_BRONZE;
        }
    }

    /// <summary>
    /// Box images numbered 1 to 5 from bronze to diamond; unknown IDs show the bronze image.
    /// </summary>
    public static string Get_BoxSprite(int boxUID)
    {
        switch((TYPE_KEY)boxUID)
        {
            case TYPE_KEY.ITEM_RANDOMBOX_BRONZE: return "Image_Box_1";
            case TYPE_KEY.ITEM_RANDOMBOX_SILVER: return "Image_Box_2";
            case TYPE_KEY.ITEM_RANDOMBOX_GOLD: return "Image_Box_3";
            case TYPE_KEY.ITEM_RANDOMBOX_CRYSTAL: return "Image_Box_4";
            case TYPE_KEY.ITEM_RANDOMBOX_DIAMOND: return "Image_Box_5";
            default: return "Image_Box_1";
        }
    }

    /// <summary>
    /// Unknown IDs are labelled BRONZE BOX, matching the sprite fallback.
    /// </summary>
    public static string Get_BoxName(int boxUID)
    {
        switch ((TYPE_KEY)boxUID)
        {
            case TYPE_KEY.ITEM_RANDOMBOX_BRONZE: return "BRONZE BOX";
            case TYPE_KEY.ITEM_RANDOMBOX_SILVER: return "SILVER BOX";
            case TYPE_KEY.ITEM_RANDOMBOX_GOLD: return "GOLD BOX";
            case TYPE_KEY.ITEM_RANDOMBOX_CRYSTAL: return "CRYSTAL BOX";
            case TYPE_KEY.ITEM_RANDOMBOX_DIAMOND: return "DIAMOND BOX";
            default: return "BRONZE BOX";
        }
    }

    /// <summary>
    /// Leaves the language choice to LocalizationData; the overload below takes it explicitly. Both
    /// return an empty string for a missing key.
    /// </summary>
    public string Get_LocalizationText(int key)
    {
        if (dicLocalizationData.ContainsKey(key)) return dicLocalizationData[key].Get_LocalizationText();
        return string.Empty;
    }

    public string Get_LocalizationText(int key, ELANGUAGE eLANGUAGE)
    {
        if (dicLocalizationData.ContainsKey(key)) return dicLocalizationData[key].Get_LocalizationText(eLANGUAGE);
        return string.Empty;
    }

    /// <summary>
    /// Korean gets the KR font and every other language the extra-bold font; the parameterless
    /// overload applies this to GlobalDataManager's current language.
    /// </summary>
    public Font Get_FontData(ELANGUAGE eLANGUAGE)
    {
        if (eLANGUAGE == ELANGUAGE.KRText) return notosansKR;
        return notosans;
    }

    public Font Get_FontData()
    {
        return Get_FontData(GlobalDataManager.GetInstance().Get_Language());
    }

    /// <summary>
    /// Icon name for home task codes, whose room digit is 3; any unlisted code, office and gym
    /// codes included, returns an empty string.
    /// </summary>
    public string Get_HomeTaskIcon(int iTaskType)
    {
        // Steve
        string returnString = string.Empty;

        if (iTaskType == 131)
        {
            returnString = "st_Home_Movei";
        }
        else if (iTaskType == 132)
        {
            returnString = "st_Home_ConsoleGame";
        }
        else if (iTaskType == 133)
        {
            returnString = "st_Home_RCCar";
        }
        else if (iTaskType == 134)
        {
            returnString = "st_Home_DroneVR";
        }
        else if (iTaskType == 135)
        {
            returnString = "st_Home_Music";
        }
        else if (iTaskType == 136)
        {
            returnString = "st_Home_Sleep";
        }
        // SyneZa
        else if (iTaskType == 231)
        {
            returnString = "st_Home_Movei";
        }
        else if (iTaskType == 232)
        {
            returnString = "de_Home_Sleep";
        }
        else if (iTaskType == 233)
        {
            returnString = "de_Home_DeliveryMeal";
        }
        else if (iTaskType == 234)
        {
            returnString = "de_Home_BasketBall";
        }
        else if (iTaskType == 235)
        {
            returnString = "de_Home_Ukulele";
        }
        else if (iTaskType == 236)
        {
            returnString = "de_Home_FlowerPot";
        }
        // Marie
        else if (iTaskType == 331)
        {
            returnString = "ma_HomeMakeup";
        }
        else if (iTaskType == 332)
        {
            returnString = "ma_HomePedicure";
        }
        else if (iTaskType == 333)
        {
            returnString = "ma_Home_Cat";
        }
        else if (iTaskType == 334)
        {
            returnString = "ma_HomeYoga";
        }
        else if (iTaskType == 335)
        {
            returnString = "ma_Home_Reading";
        }
        else if (iTaskType == 336)
        {
            returnString = "ma_Home_Sleep";
        }

        return returnString;
    }

    /// <summary>
    /// Office icons for codes 111 to 116, 211 to 216 and 311 to 316; other codes return an empty
    /// string.
    /// </summary>
    public string Get_OfficeTaskIcon(int iTaskType)
    {
        // SteveTask
        string returnString = string.Empty;

        if (iTaskType == 111)
        {
            returnString = "st_Office_NoteBook";
        }
        else if (iTaskType == 112)
        {
            returnString = "st_Office_PhoneWork";
        }
        else if (iTaskType == 113)
        {
            returnString = "st_Office_IdeaGolf";
        }
        else if (iTaskType == 114)
        {
            returnString = "st_Office_Approve";
        }
        else if (iTaskType == 115)
        {
            returnString = "st_Office_Teletask";
        }
        else if (iTaskType == 116)
        {
            returnString = "st_Office_Review";
        }
        // Syneza
        else if (iTaskType == 211)
        {
            returnString = "de_Office_CareSword";
        }
        else if (iTaskType == 212)
        {
            returnString = "de_Office_CutVegetable";
        }
        else if (iTaskType == 213)
        {
            returnString = "de_Office_CookJucie";
        }
        else if (iTaskType == 214)
        {
            returnString = "de_Office_CookSuop";
        }
        else if (iTaskType == 215)
        {
            returnString = "de_Office_CookPasta";
        }
        else if (iTaskType == 216)
        {
            returnString = "de_Office_Plating";
        }
        // Marie
        else if (iTaskType == 311)
        {
            returnString = "ma_OfficeDesignShooting";
        }
        else if (iTaskType == 312)
        {
            returnString = "ma_OfficeDesign";
        }
        else if (iTaskType == 313)
        {
            returnString = "ma_OfficeClothCut";
        }
        else if (iTaskType == 314)
        {
            returnString = "ma_OfficeBasting";
        }
        else if (iTaskType == 315)
        {
            returnString = "ma_OfficeIroning";
        }
        else if (iTaskType == 316)
        {
            returnString = "ma_OfficeSewing";
        }

        return returnString;
    }

    /// <summary>
    /// Gym codes share one icon per subject digit across the three characters, except stretching
    /// (subject 3), which has one icon per character.
    /// </summary>
    public string Get_GymTaskIcon(int iTaskType)
    {
        // SteveTaskType
        string returnString = string.Empty;

        // BenchPress
        if (iTaskType == 121 || iTaskType == 221 || iTaskType == 321)
        {
            returnString = "co_Gym_BenchPress";
        }
        // Trampoline
        else if (iTaskType == 122 || iTaskType == 222 || iTaskType == 322)
        {
            returnString = "co_Gym_Trampoline";
        }
        // Streching
        else if (iTaskType == 123)
        {
            returnString = "co_Gym_Streching";
        }
        else if (iTaskType == 223)
        {
            returnString = "de_Gym_Streching";
        }
        else if (iTaskType == 323)
        {
            returnString = "ma_Gym_Streching";
        }
        // Running
        else if (iTaskType == 124 || iTaskType == 224 || iTaskType == 324)
        {
            returnString = "co_Gym_Running";
        }
        // Cycle
        else if (iTaskType == 125 || iTaskType == 225 || iTaskType == 325)
        {
            returnString = "co_Gym_Cycle";
        }
        // Legpress
        else if (iTaskType == 126 || iTaskType == 226 || iTaskType == 326)
        {
            returnString = "co_Gym_LegPress";
        }

        return returnString;
    }

    /// <summary>
    /// itemID needs a look-out row: GetItemLookOutData returns null otherwise and the call on its
    /// result throws.
    /// </summary>
    public string Get_ItemIcon(int itemID, CharacterDB characterDB)
    {
        return GetItemLookOutData(itemID).Get_IconPath(characterDB);
    }

    /// <summary>
    /// Name keys for home task codes 131 to 136, 231 to 236 and 331 to 336; unknown codes give an
    /// empty string.
    /// </summary>
    public string Get_HomeTaskName(int iTaskType)
    {
        string returnString = string.Empty;

        if (iTaskType == 131)
        {
            returnString = "movie";
        }
        else if (iTaskType == 132)
        {
            returnString = "console";
        }
        else if (iTaskType == 133)
        {
            returnString = "rc";
        }
        else if (iTaskType == 134)
        {
            returnString = "dronevr";
        }
        else if (iTaskType == 135)
        {
            returnString = "music";
        }
        else if (iTaskType == 136)
        {
            returnString = "sleep";
        }
        else if (iTaskType == 231)
        {
            returnString = "tv";
        }
        else if (iTaskType == 232)
        {
            returnString = "sleep";
        }
        else if (iTaskType == 233)
        {
            returnString = "togo";
        }
        else if (iTaskType == 234)
        {
            returnString = "basket";
        }
        else if (iTaskType == 235)
        {
             returnString = "ukulele";
        }
        else if (iTaskType == 236)
        {
            returnString = "flower";
        }
        else if (iTaskType == 331)
        {
            returnString = "makeUp";
        }
        else if (iTaskType == 332)
        {
            returnString = "pedicure";
        }
        else if (iTaskType == 333)
        {
            returnString = "cat";
        }
        else if (iTaskType == 334)
        {
            returnString = "yoga";
        }
        else if (iTaskType == 335)
        {
            returnString = "ReadingBook";
        }
        else if (iTaskType == 336)
        {
            returnString = "Sleep";
        }

        return returnString;
    }

    /// <summary>
    /// Office name keys, with the same code set and empty-string fallback as Get_OfficeTaskIcon.
    /// </summary>
    public string Get_OfficeTaskName(int iTaskType)
    {
        // SteveTask
        string returnString = string.Empty;

        if (iTaskType == 111)
        {
            returnString = "dailytask";
        }
        else if (iTaskType == 112)
        {
            returnString = "phonetask";
        }
        else if (iTaskType == 113)
        {
            returnString = "idea";
        }
        else if (iTaskType == 114)
        {
            returnString = "approve";
        }
        else if (iTaskType == 115)
        {
            returnString = "teletask";
        }
        else if (iTaskType == 116)
        {
            returnString = "papertask";
        }
        // Syneza
        else if (iTaskType == 211)
        {
            returnString = "sharpen";
        }
        else if (iTaskType == 212)
        {
            returnString = "chop";
        }
        else if (iTaskType == 213)
        {
            returnString = "juic";
        }
        else if (iTaskType == 214)
        {
            returnString = "soup";
        }
        else if (iTaskType == 215)
        {
            returnString = "pasta";
        }
        else if (iTaskType == 216)
        {
            returnString = "soigne";
        }
        // Marie
        else if (iTaskType == 311)
        {
            returnString = "designShooting";
        }
        else if (iTaskType == 312)
        {
            returnString = "design";
        }
        else if (iTaskType == 313)
        {
            returnString = "ClothCut";
        }
        else if (iTaskType == 314)
        {
            returnString = "basting";
        }
        else if (iTaskType == 315)
        {
            returnString = "ironing";
        }
        else if (iTaskType == 316)
        {
             returnString = "sewing";
        }

        return returnString;
    }

    /// <summary>
    /// Gym names ignore the character digit: each subject digit maps to one name for all three
    /// characters.
    /// </summary>
    public string Get_GymTaskName(int iTaskType)
    {
        // SteveTaskType
        string returnString = string.Empty;

        // BenchPress
        if (iTaskType == 121 || iTaskType == 221 || iTaskType == 321)
        {
            returnString = "upbx";
        }
        // Trampoline
        else if (iTaskType == 122 || iTaskType == 222 || iTaskType == 322)
        {
            returnString = "balx";
        }
        // Streching
        else if (iTaskType == 123 || iTaskType == 223 || iTaskType == 323)
        {
            returnString = "stre";
        }
        // Running
        else if (iTaskType == 124 || iTaskType == 224 || iTaskType == 324)
        {
            returnString = "stam";
        }
        // Cycle
        else if (iTaskType == 125 || iTaskType == 225 || iTaskType == 325)
        {
            returnString = "lbex";
        }
        // Legpress
        else if (iTaskType == 126 || iTaskType == 226 || iTaskType == 326)
        {
            returnString = "thex";
        }

        return returnString;
    }

    /// <summary>
    /// String overload: exact 'Material01' to 'Material14' keys; anything else returns an empty
    /// string.
    /// </summary>
    public static string Get_MaterialSpriteName(string key)
    {
        switch (key)
        {
            case "Material01": return "tape";
            case "Material02": return "md";
            case "Material03": return "bolt";
            case "Material04": return "chain";
            case "Material05": return "welder";
            case "Material06": return "compressor";
            case "Material07": return "spanner";
            case "Material08": return "pad";
            case "Material09": return "plastic";
            case "Material10": return "cloth";
            case "Material11": return "wire";
            case "Material12": return "Ironing";
            case "Material13": return "Iewing";
            case "Material14": return "adhesive";
        }

        return string.Empty;
    }

    /// <summary>
    /// Enum overload; values with no case return null, not the empty string the string overload
    /// returns.
    /// </summary>
    public static string Get_MaterialSpriteName(ITEM_MATERIAL material)
    {
        switch (material)
        {
            // 강화재료 - 테이프
            case ITEM_MATERIAL.ENCHANTITEM_01_TAPE: return "tape";
            // 강화재료 - MD400
            case ITEM_MATERIAL.ENCHANTITEM_02_MD400: return "md";
            // 강화재료 - 체인
            case ITEM_MATERIAL.ENCHANTITEM_04_CHAIN: return "chain";
            // 강화재료 - 용접기
            case ITEM_MATERIAL.ENCHANTITEM_05_WRLDING_MACHINE: return "welder";
            // 강화재료 - 콤프레샤
            case ITEM_MATERIAL.ENCHANTITEM_06_COMPRESSOR: return "compressor";
            // 강화재료 - 스패너
            case ITEM_MATERIAL.ENCHANTITEM_07_SPANNER: return "spanner";
            // 강화재료 - 요꼬
            case ITEM_MATERIAL.ENCHANTITEM_08_RUBBER_PATCH: return "pad";
            // 강화재료 - 플라스틱 판
            case ITEM_MATERIAL.ENCHANTITEM_09_PLASTIC_PANEL: return "plastic";
            // 강화재료 - 매크로몰
            case ITEM_MATERIAL.ENCHANTITEM_10_MACROMOLECULE: return "panel";
            // 강화재료 - 와이어
            case ITEM_MATERIAL.ENCHANTITEM_11_WIRE: return "wire";
            // 강화재료 - 바늘
            case ITEM_MATERIAL.ENCHANTITEM_13_SRWING_MACHINE: return "Iewing";
            // 강화재료 - 글루
            case ITEM_MATERIAL.ENCHANTITEM_14_GLUE: return "adhesive";
        }

        return null;
    }

    /// <summary>
    /// Unknown keys fall back to the active HP icon.
    /// </summary>
    public static string Get_ConsumableItemSpriteName(int itemKey)
    {
        switch (itemKey)
        {
            case (int)CONSUM_KEY.CONSUMABLEITEM_ACTIVE_00: return "Icon_ActiveHp";
            case (int)CONSUM_KEY.CONSUMABLEITEM_ACTIVE_01: return "Icon_ActivePower";
            case (int)CONSUM_KEY.CONSUMABLEITEM_ACTIVE_02: return "Icon_ActiveSpeed";
            case (int)CONSUM_KEY.CONSUMABLEITEM_PASSIVE_00: return "Icon_PassiveHp";
            case (int)CONSUM_KEY.CONSUMABLEITEM_PASSIVE_01: return "Icon_PassivePower";
            case (int)CONSUM_KEY.CONSUMABLEITEM_PASSIVE_02: return "Icon_PassiveSpeed";
            default: return "Icon_ActiveHp";
        }
    }

    /// <summary>
    /// bossID must be in the world grand prix table: a missing boss gives null and the Get_MapIndex
    /// call throws. Map index 0 to 9 becomes the text of 10 minus the index, so 0 gives '10' and 9
    /// gives '1'; any other index gives '10'.
    /// </summary>
    public static string Get_BossAnimKey(int bossID)
    {
        WorldGrandPrixBossData worldGrandPrixBossData = TableManager.GetInstance().GetWorldGrandPrixBossData(bossID);

        switch(worldGrandPrixBossData.Get_MapIndex())
        {
            case 0: return "10";
            case 1: return "9";
            case 2: return "8";
            case 3: return "7";
            case 4: return "6";
            case 5: return "5";
            case 6: return "4";
            case 7: return "3";
            case 8: return "2";
            case 9: return "1";
            default: return "10";
        }
    }

    /// <summary>
    /// Same index reversal as Get_BossAnimKey: index 0 gives boss_10_h_setup down to
    /// boss_01_h_setup for 9. An index outside 0..9 leaves the name empty, and only the folder
    /// prefix is returned.
    /// </summary>
    public static string Get_WorldBossHead(int bossID)
    {
        string returnPath = string.Empty;
        WorldGrandPrixBossData worldGrandPrixBossData = TableManager.GetInstance().GetWorldGrandPrixBossData(bossID);

        switch (worldGrandPrixBossData.Get_MapIndex())
        {
            case 0: returnPath = "boss_10_h_setup"; break;
            case 1: returnPath = "boss_09_h_setup"; break;
            case 2: returnPath = "boss_08_h_setup"; break;
            case 3: returnPath = "boss_07_h_setup"; break;
            case 4: returnPath = "boss_06_h_setup"; break;
            case 5: returnPath = "boss_05_h_setup"; break;
            case 6: returnPath = "boss_04_h_setup"; break;
            case 7: returnPath = "boss_03_h_setup"; break;
            case 8: returnPath = "boss_02_h_setup"; break;
            case 9: returnPath = "boss_01_h_setup"; break;
        }
        return "FBXModels/AllModel/" + returnPath;
    }

    /// <summary>
    /// Builds a costume part's item ID as 42001001 plus a part offset plus a set offset. Example:
    /// set 42010002 with PARTS_JERSEY gives 42001001 + 30000 + 200 = 42031201. Set 0 or an unlisted
    /// set returns 0.
    /// </summary>
    public static int Get_CostumePartsIndex(int setID, COSTUME_PARTS parts)
    {
        if(setID == 0)
        {
            return 0;
        }

        int baseID = 42001001;
        int partsOffset = 0;
        int setOffset = 0;

        if(setID == 42010001)
        {
            setOffset = 100;
        }
        else if(setID == 42010002)
        {
            setOffset = 200;
        }
        else if(setID == 42010003)
        {
            setOffset = 300;
        }
        else if (setID == 42010004)
        {
            setOffset = 400;
        }
        else if (setID == 42010005)
        {
            setOffset = 500;
        }
        else if(setID == 42010099)
        {
            setOffset = 8900;
        }
        else
        {
            return 0;
        }

        // A part with no branch keeps partsOffset at 0, so the result is the base plus the set
        // offset alone, 42001201 for set 42010002.
        if (parts == COSTUME_PARTS.PARTS_HELMET)
        {
            partsOffset = 20000;
        }
        else if (parts == COSTUME_PARTS.PARTS_JERSEY)
        {
            partsOffset = 30000;
        }
        else if (parts == COSTUME_PARTS.PARTS_PANTS)
        {
            partsOffset = 40000;
        }
        else if (parts == COSTUME_PARTS.PARTS_SHOES)
        {
            partsOffset = 50000;
        }
        else if (parts == COSTUME_PARTS.PARTS_GLOVE)
        {
            partsOffset = 60000;
        }
        else if (parts == COSTUME_PARTS.PARTS_SAFEPAD)
        {
            partsOffset = 70000;
        }

        return baseID + partsOffset + setOffset;
    }

    /// <summary>
    /// Bike-set version with base 41001001. Example: set 41011201 with PARTS_GEAR gives 41001001 +
    /// 40000 + 200 = 41041201, and 41010099 with PARTS_FRAME gives 41001001 + 20000 + 8900 =
    /// 41029901. Here an unlisted part returns 0, unlike the costume version.
    /// </summary>
    public static int Get_BikeSetPartsIndex(int setID, BIKESET_PARTS parts)
    {
        int baseID = 41001001;
        int partsOffset = 0;
        int setOffset = 0;

        if(setID == 41011101)
        {
            setOffset = 100;
        }
        else if(setID == 41011201)
        {
            setOffset = 200;
        }
        else if(setID == 41011301)
        {
            setOffset = 300;
        }
        else if(setID == 41010099)
        {
            setOffset = 8900;
        }
        else
        {
            return 0;
        }

        if (parts == BIKESET_PARTS.PARTS_FRAME)
        {
            partsOffset = 20000;
        }
        else if (parts == BIKESET_PARTS.PARTS_FORK)
        {
            partsOffset = 30000;
        }
        else if (parts == BIKESET_PARTS.PARTS_GEAR)
        {
            partsOffset = 40000;
        }
        else if (parts == BIKESET_PARTS.PARTS_FRONT_TIRE)
        {
            partsOffset = 50000;
        }
        else if (parts == BIKESET_PARTS.PARTS_REAR_TIRE)
        {
            partsOffset = 60000;
        }
        else if (parts == BIKESET_PARTS.PARTS_SADDLE)
        {
            partsOffset = 70000;
        }
        else
        {
            // 에러
            return 0;
        }

        return baseID + partsOffset + setOffset;
    }

    /// <summary>
    /// Returns 0 when the key is not in the statistics table.
    /// </summary>
    public int Get_UpperKey(int key)
    {
        if (!dicStatistics.ContainsKey(key))
        {
            return 0;
        }

        return dicStatistics[key].upperKey;
    }


    /// <summary>
    /// Copies the first iRewardCount item/count pairs into a new dictionary keyed by reward item
    /// ID. A count outside 1..4 yields an empty dictionary, two slots with the same item ID make
    /// Add throw, and curTaskData must not be null.
    /// </summary>
    public Dictionary<int, int> Get_TaskReward(CharacterTaskData curTaskData)
    {
        Dictionary<int, int> returnDic = new Dictionary<int, int>();

        if (curTaskData.iRewardCount == 1)
        {
            returnDic.Add(curTaskData.iRewardItemIdx1, curTaskData.iRewardItemCount1);
        }
        else if (curTaskData.iRewardCount == 2)
        {
            returnDic.Add(curTaskData.iRewardItemIdx1, curTaskData.iRewardItemCount1);
            returnDic.Add(curTaskData.iRewardItemIdx2, curTaskData.iRewardItemCount2);
        }
        else if (curTaskData.iRewardCount == 3)
        {
            returnDic.Add(curTaskData.iRewardItemIdx1, curTaskData.iRewardItemCount1);
            returnDic.Add(curTaskData.iRewardItemIdx2, curTaskData.iRewardItemCount2);
            returnDic.Add(curTaskData.iRewardItemIdx3, curTaskData.iRewardItemCount3);
        }
        else if (curTaskData.iRewardCount == 4)
        {
            returnDic.Add(curTaskData.iRewardItemIdx1, curTaskData.iRewardItemCount1);
            returnDic.Add(curTaskData.iRewardItemIdx2, curTaskData.iRewardItemCount2);
            returnDic.Add(curTaskData.iRewardItemIdx3, curTaskData.iRewardItemCount3);
            returnDic.Add(curTaskData.iRewardItemIdx4, curTaskData.iRewardItemCount4);
        }

        return returnDic;
    }

    /// <summary>
    /// Returns null, not an empty dictionary, for an unknown task ID.
    /// </summary>
    public Dictionary<int, int> Get_TaskReward(int taskID)
    {
        CharacterTaskData curTaskData = TableManager.GetInstance().GetCharTaskData(taskID);

        if (curTaskData == null)
        {
            return null;
        }

        return Get_TaskReward(curTaskData);
    }

    /// <summary>
    /// Picks a quest uniformly from the table's values in dictionary order. The table needs at
    /// least one quest: with none, Random.Range(0, 0) returns 0 and indexing the empty list throws.
    /// </summary>
    public DailyQuestData Get_RandomDailyQuest()
    {
        int randomIndex = 0;

        int maxCount = dicDailyQuestData.Values.ToList().Count;

        randomIndex = UnityEngine.Random.Range(0, maxCount);

        return dicDailyQuestData.Values.ToList()[randomIndex];
    }

    /// <summary>
    /// Looks up by the enum's integer value; null when no achievement uses that key.
    /// </summary>
    public AchievementData Get_AchievementData(E_STATISTICS_KEY key)
    {
        if(!dicAchievements.ContainsKey((int)key))
        {
            return null;
        }

        return dicAchievements[(int)key];
    }

    /// <summary>
    /// Returns a new list on each call, so adding to or removing from it leaves the table
    /// unchanged.
    /// </summary>
    public List<AchievementData> Get_AchievementDataList()
    {
        return dicAchievements.Values.ToList();
    }

    #endregion

    /// <summary>
    /// Sets have no enchant entry and get the ENCHANT_KEY with value 0; other items are looked up
    /// by their grade and type.
    /// </summary>
    public ENCHANT_KEY Get_UpgradeMaterial(ItemData item)
    {
        if ( item.Check_TypeIsBikeSet() || item.Check_TypeIsWearSet() ) return 0;
        return tableItemEnchantDisassembleManager.Get_ItemEnchantMaterial(item.itemGrade, item.itemType);
    }

    public string Get_UpgradeMaterialSprite(ItemData item)
    {
        if(item.Check_TypeIsBikeSet() || item.Check_TypeIsWearSet())
        {
            return string.Empty;
        }

        // The ENCHANT_KEY is cast to ITEM_MATERIAL by its numeric value; a value with no case in
        // Get_MaterialSpriteName gives null.
        ENCHANT_KEY key = tableItemEnchantDisassembleManager.Get_ItemEnchantMaterial(item.itemGrade, item.itemType);
        return Get_MaterialSpriteName((ITEM_MATERIAL)key);
    }

    /// <summary>
    /// Cost depends on grade and type only, not on the current enchant level; 0 for sets.
    /// </summary>
    public int Get_UpgradeCost(ItemData item)
    {
        if(item.Check_TypeIsBikeSet() || item.Check_TypeIsWearSet())
        {
            return 0;
        }

        return tableItemEnchantDisassembleManager.Get_UpgradePrice(item.itemGrade, item.itemType);
    }

    /// <summary>
    /// The needed amount also depends on curEnchantVal, passed to the manager as the current level.
    /// </summary>
    public int Get_UpgradeNeedMaterialAmount(ItemData item)
    {
        if(item.Check_TypeIsBikeSet() || item.Check_TypeIsWearSet())
        {
            return 0;
        }

        return tableItemEnchantDisassembleManager.Get_UpgradeNeedReinforceAmount(item.itemGrade, item.itemType, item.curEnchantVal);
    }

    public int Get_UpgradeAddStat(ItemData item)
    {
        if (item.Check_TypeIsBikeSet() || item.Check_TypeIsWearSet())
        {
            return 0;
        }

        return tableItemEnchantDisassembleManager.Get_UpgradeStat(item.itemGrade, item.itemType, item.curEnchantVal);
    }

    /// <summary>
    /// Tests the type directly instead of through the item check methods; sets get a fresh empty
    /// list.
    /// </summary>
    public List<ReinforceDisassembleInfo> Get_UpgradeStats(ITEM_GRADE grade, ITEM_TYPE type)
    {
        if(type == ITEM_TYPE.EQUIP_BIKE_SET || type == ITEM_TYPE.EQUIP_WEAR_SET)
        {
            return new List<ReinforceDisassembleInfo>();
        }

        return tableItemEnchantDisassembleManager.Get_UpgradeStats(grade, type);
    }

    /// <summary>
    /// Variant taking grade, type and level directly instead of an ItemData; sets are excluded
    /// through the type's own check methods.
    /// </summary>
    public int Get_UpgradeAddStat(ITEM_GRADE grade, ITEM_TYPE type, int enchantLevel)
    {
        if (type.Check_TypeIsBikeSet() || type.Check_TypeIsWearSet())
        {
            return 0;
        }

        return tableItemEnchantDisassembleManager.Get_UpgradeStat(grade, type, enchantLevel);
    }

    /// <summary>
    /// Disassembly cost depends on grade and type; the amount below also depends on curEnchantVal.
    /// </summary>
    public int Get_DisassembleCost(ItemData item)
    {
        if (item.Check_TypeIsBikeSet() || item.Check_TypeIsWearSet())
        {
            return 0;
        }

        return tableItemEnchantDisassembleManager.Get_DisassemblePrice(item.itemGrade, item.itemType);
    }

    public int Get_DisassembleMaterialAmount(ItemData item)
    {
        if (item.Check_TypeIsBikeSet() || item.Check_TypeIsWearSet())
        {
            return 0;
        }

        return tableItemEnchantDisassembleManager.Get_DisassembleAmount(item.itemGrade, item.itemType, item.curEnchantVal);
    }

    /// <summary>
    /// Disassembly yields the same material the item uses for upgrading, as both read
    /// Get_ItemEnchantMaterial.
    /// </summary>
    public ENCHANT_KEY Get_DisassembleMaterial(ItemData item)
    {
        if(item.Check_TypeIsBikeSet() || item.Check_TypeIsWearSet())
        {
            return 0;
        }

        return tableItemEnchantDisassembleManager.Get_ItemEnchantMaterial(item.itemGrade, item.itemType);
    }

    /// <summary>
    /// Button type for home task codes 131 to 136, 231 to 236 and 331 to 336; other codes give
    /// HOME_BT_TYPE.NONE.
    /// </summary>
    public HOME_BT_TYPE Get_HomeTaskBtnType(int iTaskType)
    {
        HOME_BT_TYPE returnTaskBT = HOME_BT_TYPE.NONE;

        if (iTaskType == 131)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_STEVE_MOVIE;
        }
        else if (iTaskType == 132)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_STEVE_GAME;
        }
        else if (iTaskType == 133)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_STEVE_RC;
        }
        else if (iTaskType == 134)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_STEVE_DRONE;
        }
        else if (iTaskType == 135)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_STEVE_MUSIC;
        }
        else if (iTaskType == 136)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_STEVE_SLEEP;
        }
        // SyneZa
        else if (iTaskType == 231)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_SYNEZA_TV;
        }
        else if (iTaskType == 232)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_SYNEZA_SLEEP;
        }
        else if (iTaskType == 233)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_SYNEZA_FOOD;
        }
        else if (iTaskType == 234)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_SYNEZA_BASKET_BALL;
        }
        else if (iTaskType == 235)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_SYNEZA_UKULELE;
        }
        else if (iTaskType == 236)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_SYNEZA_SPRAY_FLOWER;
        }
        // Marie
        else if (iTaskType == 331)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_MARIE_MAKEUP;
        }
        else if (iTaskType == 332)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_MARIE_PEDICURE;
        }
        else if (iTaskType == 333)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_MARIE_CAT;
        }
        else if (iTaskType == 334)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_MARIE_YOGA;
        }
        else if (iTaskType == 335)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_MARIE_READING_BOOK;
        }
        else if (iTaskType == 336)
        {
            returnTaskBT = HOME_BT_TYPE.HOME_MARIE_SLEEP;
        }

        return returnTaskBT;
    }

    /// <summary>
    /// Office button types share the HOME_BT_TYPE enum with home and gym; unknown codes give NONE.
    /// </summary>
    public HOME_BT_TYPE Get_OfficeTaskBtnType(int iTaskType)
    {
        HOME_BT_TYPE returnTaskBT = HOME_BT_TYPE.NONE;

        // SteveTask
        if (iTaskType == 111)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_STEVE_DAILYTASK;
        }
        else if (iTaskType == 112)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_STEVE_PHONETASK;
        }
        else if (iTaskType == 113)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_STEVE_IDIEA;
        }
        else if (iTaskType == 114)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_STEVE_APPROVE;
        }
        else if (iTaskType == 115)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_STEVE_TELETASK;
        }
        else if (iTaskType == 116)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_STEVE_PAPERTASK;
        }
        // Syneza
        else if (iTaskType == 211)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_SYNEZA_REPAIR_KNIFE;
        }
        else if (iTaskType == 212)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_SYNEZA_CUT;
        }
        else if (iTaskType == 213)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_SYNEZA_BLENDER;
        }
        else if (iTaskType == 214)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_SYNEZA_SOUP;
        }
        else if (iTaskType == 215)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_SYNEZA_COOK;
        }
        else if (iTaskType == 216)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_SYNEZA_PLATING;
        }
        // Marie
        else if (iTaskType == 311)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_MARIE_DESIGN_SHOOT;
        }
        else if (iTaskType == 312)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_MARIE_DESIGN_ILLUSTRATION;
        }
        else if (iTaskType == 313)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_MARIE_CLOTH_CUT;
        }
        else if (iTaskType == 314)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_MARIE_BASTING;
        }
        else if (iTaskType == 315)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_MARIE_IRONING;
        }
        else if (iTaskType == 316)
        {
            returnTaskBT = HOME_BT_TYPE.OFFICE_MARIE_SEWING;
        }

        return returnTaskBT;
    }

    /// <summary>
    /// Gym button types depend only on the subject digit and are shared by all three characters.
    /// </summary>
    public HOME_BT_TYPE Get_GymTaskBtnType(int iTaskType)
    {
        HOME_BT_TYPE returnTaskBT = HOME_BT_TYPE.NONE;

        // BenchPress
        if (iTaskType == 121 || iTaskType == 221 || iTaskType == 321)
        {
            returnTaskBT = HOME_BT_TYPE.GYM_UPBX;
        }
        // Trampoline
        else if (iTaskType == 122 || iTaskType == 222 || iTaskType == 322)
        {
            returnTaskBT = HOME_BT_TYPE.GYM_BALX;
        }
        // Streching
        else if (iTaskType == 123 || iTaskType == 223 || iTaskType == 323)
        {
            returnTaskBT = HOME_BT_TYPE.GYM_STERCH;
        }
        // Running
        else if (iTaskType == 124 || iTaskType == 224 || iTaskType == 324)
        {
            returnTaskBT = HOME_BT_TYPE.GYM_RUNNING;
        }
        // Cycle
        else if (iTaskType == 125 || iTaskType == 225 || iTaskType == 325)
        {
            returnTaskBT = HOME_BT_TYPE.GYM_CYCLE;
        }
        // Legpress
        else if (iTaskType == 126 || iTaskType == 226 || iTaskType == 326)
        {
            returnTaskBT = HOME_BT_TYPE.GYM_LBEX;
        }

        return returnTaskBT;
    }

    /// <summary>
    /// Animation key for each home task code; unknown codes give KEY_ANIM_LIST.NONE.
    /// </summary>
    public KEY_ANIM_LIST Get_HomeTaskAnim(int iTaskType)
    {
        KEY_ANIM_LIST returnTaskAnim = KEY_ANIM_LIST.NONE;

        // SteveTask
        if (iTaskType == 131)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_HOME_MOVIE;
        }
        else if (iTaskType == 132)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_HOME_GAME;
        }
        else if (iTaskType == 133)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_HOME_RC;
        }
        else if (iTaskType == 134)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_HOME_DRONE;
        }
        else if (iTaskType == 135)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_HOME_MUSIC;
        }
        else if (iTaskType == 136)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_HOME_SLEEP;
        }
        // Syneza
        else if (iTaskType == 231)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_HOME_WATCHING_TV;
        }
        else if (iTaskType == 232)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_HOME_SLEEP;
        }
        else if (iTaskType == 233)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_HOME_EAT_FOOD;
        }
        else if (iTaskType == 234)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_HOME_BASKET_BALL;
        }
        else if (iTaskType == 235)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_HOME_UKULELE;
        }
        else if (iTaskType == 236)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_HOME_SPRAY_PLANT;
        }
        // Marie
        else if (iTaskType == 331)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_HOME_MAKEUP;
        }
        else if (iTaskType == 332)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_HOME_PEDICURE;
        }
        else if (iTaskType == 333)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY;
        }
        else if (iTaskType == 334)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_HOME_YOGA;
        }
        else if (iTaskType == 335)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_HOME_BOOK;
        }
        else if (iTaskType == 336)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_HOME_SLEEP;
        }

        return returnTaskAnim;
    }

    /// <summary>
    /// Office animation keys per character code; unknown codes give NONE.
    /// </summary>
    public KEY_ANIM_LIST Get_OfficeTaskAnim(int iTaskType)
    {
        KEY_ANIM_LIST returnTaskAnim = KEY_ANIM_LIST.NONE;

        // SteveTask
        if (iTaskType == 111)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK;
        }
        else if (iTaskType == 112)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_OFFICE_PHONE;
        }
        else if (iTaskType == 113)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_OFFICE_GOLF;
        }
        else if (iTaskType == 114)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE;
        }
        else if (iTaskType == 115)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_OFFICE_MEETING;
        }
        else if (iTaskType == 116)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_ST_OFFICE_REVIEW;
        }
        // Denvito
        else if (iTaskType == 211)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_OFFICE_REPAIR;
        }
        else if (iTaskType == 212)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_OFFICE_CUT;
        }
        else if (iTaskType == 213)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_OFFICE_BLENDER;
        }
        else if (iTaskType == 214)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_OFFICE_SOUP;
        }
        else if (iTaskType == 215)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_OFFICE_COOK;
        }
        else if (iTaskType == 216)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_DE_OFFICE_PLATING;
        }
        // Marie
        else if (iTaskType == 311)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_OFFICE_PHOTOGRAPHIC;
        }
        else if (iTaskType == 312)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_OFFICE_SKETCH;
        }
        else if (iTaskType == 313)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_OFFICE_SCISSORING;
        }
        else if (iTaskType == 314)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_OFFICE_BASTING;
        }
        else if (iTaskType == 315)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_OFFICE_IRON;
        }
        else if (iTaskType == 316)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_MA_OFFICE_MEND;
        }

        return returnTaskAnim;
    }

    /// <summary>
    /// Gym animation keys depend only on the subject digit, shared by all three characters.
    /// </summary>
    public KEY_ANIM_LIST Get_GymTaskAnim(int iTaskType)
    {
        KEY_ANIM_LIST returnTaskAnim = KEY_ANIM_LIST.NONE;

        // BenchPress
        if (iTaskType == 121 || iTaskType == 221 || iTaskType == 321)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_GYM_BENCHPRESS;
        }
        // Trampoline
        else if (iTaskType == 122 || iTaskType == 222 || iTaskType == 322)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN;
        }
        // Streching
        else if (iTaskType == 123 || iTaskType == 223 || iTaskType == 323)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_GYM_STRETCH;
        }
        // Running
        else if (iTaskType == 124 || iTaskType == 224 || iTaskType == 324)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_GYM_RUNNING;
        }
        // Cycle
        else if (iTaskType == 125 || iTaskType == 225 || iTaskType == 325)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_GYM_CYCLE;
        }
        // Legpress
        else if (iTaskType == 126 || iTaskType == 226 || iTaskType == 326)
        {
            returnTaskAnim = KEY_ANIM_LIST.KEY_GYM_LEGPRESS;
        }

        return returnTaskAnim;
    }

    /// <summary>
    /// Reads only the second digit of the task type: 1 office, 2 gym, 3 home, anything else NONE.
    /// Example: 324 gives '2', so GYM_ROOM. The type needs at least two characters, since
    /// Substring(1, 1) throws on a one-digit string.
    /// </summary>
    public HOME_ROOM Get_Room(int iTaskType)
    {
        string strTemp = iTaskType.ToString();
        string strRoom = strTemp.Substring(1, 1);

        if(strRoom == "1")
        {
            return HOME_ROOM.OFFICE_ROOM;
        }
        else if(strRoom == "2")
        {
            return HOME_ROOM.GYM_ROOM;
        }
        else if(strRoom == "3")
        {
            return HOME_ROOM.HOME_ROOM;
        }

        return HOME_ROOM.NONE;
    }


    /// <summary>
    /// Static test against the instance's platform, which Awake fixes to MOBILE; the call can
    /// create the instance through GetInstance.
    /// </summary>
    public static bool Check_Platform(PLATFORM value)
    {
        return GetInstance().platform == value;
    }
}
