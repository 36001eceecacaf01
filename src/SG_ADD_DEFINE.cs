/*
 * Holds shared definitions for the game: enums for platform, race state and result, shop tabs and
 * product types, skills, tutorial steps, player slots and crash sides, plus serializable structs.
 * Most structs are row types named Read…Data, each paired with a Read…List wrapper holding its
 * rows in one array or List field, so a whole table is one value. Many enums set explicit values
 * and several skip or reorder numbers, so a stored integer must be read with the enum it came
 * from. There is no logic here; the Progress delegate is the only callable type.
 */
using System.Collections.Generic;
using UnityEngine;
using SWS;

/// <summary>
/// Takes one value of T and returns nothing. It has the shape of System.Action&lt;T&gt; but is a
/// distinct delegate type, so the two do not convert to each other without wrapping.
/// </summary>
public delegate void Progress<T>(T val);

/// <summary>
/// MOBILE is pinned to 0, so PC is 1 and PS4 is 2, and a zero-initialized field reads as MOBILE.
/// </summary>
public enum PLATFORM
{
    MOBILE = 0,
    PC,
    PS4,
}

/// <summary>
/// Rank_Playing takes 0, so each placed rank's value equals its place: Rank_1ST is 1 and Rank_4ST
/// is 4, with Rank_Retire after them at 5.
/// </summary>
public enum ResultRank
{
    Rank_Playing,
    Rank_1ST,
    Rank_2ST,
    Rank_3ST,
    Rank_4ST,
    Rank_Retire,
}

/// <summary>
/// Implicit values 0, 1 and 2; the middle member is spelled Raicng_Riding and must be referenced
/// that way.
/// </summary>
public enum RacingState
{
    Racing_Start,
    Raicng_Riding,
    Racing_Ending,
}

/// <summary>
/// Value 1 is skipped, so HELMAT is 2, JERSEY 3, PANTS 4, SHOSE 5, GLOVE 6, SAFE_PAD 7 and COSTUME
/// 8.
/// </summary>
public enum SHOP_WEAR_SUBTAB_TYPE
{
    NONE = 0,
    HELMAT = 2,
    JERSEY,
    PANTS,
    SHOSE,
    GLOVE,
    SAFE_PAD,
    COSTUME,
}

/// <summary>
/// Also skips 1: FRAME is 2, FRONT_TIRE 5, REAR_TIRE 6 and BIKESETITEM 8.
/// </summary>
public enum SHOP_BIKE_SUBTAB_TPYE
{
    NONE = 0,
    FRAME = 2,
    SUSPERNSION,
    GEAR,
    FRONT_TIRE,
    REAR_TIRE,
    SADDLE,
    BIKESETITEM
}

public enum SHOP_ITEM_SUBTAB_TYPE
{
    NONE = 0,
    ENCHANT = 1,
}


/// <summary>
/// No explicit values: WEAR 0, BIKE 1, ITEM 2.
/// </summary>
public enum SHOP_TAB_TYPE
{
    WEAR,
    BIKE,
    ITEM,
}

/// <summary>
/// Its numbers differ from the subtab enums: GLOVE is 4 here but 6 in SHOP_WEAR_SUBTAB_TYPE, SHOSE
/// 6 here but 5 there, and REAR_TIRE 11 precedes FRONT_TIRE 12, the reverse of the bike subtab
/// order. Casting an integer from one of these enums to another therefore lands on a different
/// member.
/// </summary>
public enum SHOP_PRODUCT_TYPE
{
    NONE = 0,
    HELMAT = 1,
    JERSEY = 2,
    PANTS = 3,
    GLOVE = 4,
    SAFE_PAD = 5,
    SHOSE = 6,
    COSTUME = 7,
    FRAME = 8,
    FORK = 9,
    CRANK = 10,
    REAR_TIRE = 11,
    FRONT_TIRE = 12,
    SEAT = 13,
    BIKESETITEM =14,
}

/// <summary>
/// Pinned to 0 through 3, so reordering the members keeps each value.
/// </summary>
public enum SkillInput
{
    SkillInput_Left     = 0,
    SkillInput_Right    = 1,
    SkillInput_Jump     = 2,
    SkillInput_BoostBtn = 3,
}

// 스킬 아이디
public enum SteveSkill
{
    /// <summary>
    /// Each id is SKILL_NONE plus the skill number; for example, SKILL_07 is 20900000 + 7 =
    /// 20900007. Since SKILL_NONE is not 0, a zero-initialized SteveSkill holds no named member.
    /// </summary>
    SKILL_NONE          = 20900000,
    SKILL_01            = 20900001,
    SKILL_02            = 20900002,
    SKILL_03            = 20900003,
    SKILL_04            = 20900004,
    SKILL_05            = 20900005,
    SKILL_06            = 20900006,
    SKILL_07            = 20900007,
    SKILL_08            = 20900008,
    SKILL_09            = 20900009, 
    SKILL_10            = 20900010,
}

// 캐릭터 지형 개념 추가
public enum SKILL_HEIGHT
{
    /// <summary>
    /// Implicit values NONE 0, LOW 1, MIDDLE 2, HIGH 3, so comparing values orders heights from low
    /// to high.
    /// </summary>
    NONE, 
    LOW,
    MIDDLE,
    HIGH
}

/// <summary>
/// Starts at 1, so default(RideMode) is 0, which is neither RideBike nor CarryBike.
/// </summary>
public enum RideMode
{
    RideBike = 1,
    CarryBike = 2,
}
/// <summary>
/// Implicit values from NONE at 0 to TUTORIAL at 7.
/// </summary>
public enum RIDING_GAME_MODE
{
    NONE,
    MULTY_GAME,
    PVE_4PLAYER,
    WORLD_GRAND_PRIX,
    SLARUM_MODE_GAME,
    BRAKE_MODE_GAME,
    FREE_MODE,
    TUTORIAL,
}

/// <summary>
/// Values are implicit. TUTO00 is 1 through TUTO04 at 5, but TUTO06 is declared before TUTO05, so
/// TUTO06 is 6 and TUTO05 is 7. From TUTO07 at 8 onward each value is its number plus one, ending
/// at TUTO28 = 29. Loops or comparisons over values follow declaration order, not the number in the
/// name.
/// </summary>
public enum PLAYSCENE_TUTO
{
    TUTO_NONE,
    TUTO00,
    TUTO01,
    TUTO02,
    TUTO03,
    TUTO04,
    TUTO06,
    TUTO05,
    TUTO07,
    TUTO08,
    TUTO09,
    TUTO10,
    TUTO11,
    TUTO12,
    TUTO13,
    TUTO14,
    TUTO15,
    TUTO16,
    TUTO17,
    TUTO18,
    TUTO19,
    TUTO20,
    TUTO21,
    TUTO22,
    TUTO23,
    TUTO24,
    TUTO25,
    TUTO26,
    TUTO27,
    TUTO28,
}


/// <summary>
/// First_Order is 0 through Fourth_Order at 3.
/// </summary>
public enum SelectOrderPos
{
    First_Order,
    Second_Order,
    Third_Order,
    Fourth_Order,
}

public enum SelectCharacterType
{
    Steve,
    Syneza,
    Marie,
}

/// <summary>
/// Player_Num_None is 0, so Player_Num1 to Player_Num4 equal their player numbers 1 to 4, with
/// Player_NumAI at 5 and Player_NumGhost at 6.
/// </summary>
public enum PlayerNum
{
    Player_Num_None,
    Player_Num1,
    Player_Num2,
    Player_Num3,
    Player_Num4,
    Player_NumAI,
    Player_NumGhost,
}

/// <summary>
/// CrashSide_None is 0, so a zero-initialized field means no crash side.
/// </summary>
public enum RiderCrashSide
{
    CrashSide_None,
    CrashSide_Left,
    CrashSide_Right,
    CrashSide_Front,
}


/// <summary>
/// Pairs a skill id with a sprite reference. Being serializable, it can be edited in the Unity
/// inspector when used as a serialized field of a component.
/// </summary>
[System.Serializable]
public struct PrevSkill
{
    public int skillID;
    public UISprite lineSprite;
}

// 가챠 미리보기 탭 구별 관련
[System.Serializable]
public struct ProductCategory
{
    public UISprite categotyImg;
    public UISprite selectImg;
}
/// <summary>
/// Groups a ProductTypeTab with two sprites and a label for one entry; all four are references and
/// stay null until assigned.
/// </summary>
[System.Serializable]
public struct ProductTypeInfo
{
    public ProductTypeTab tabInfo;
    public UISprite backImg;
    public UISprite productTypeImg;
    public UILabel nameLabel;
}





public enum PathType
{
    ModlePath,
    MaterialPath,
    OffModlePath,
    IconPath,
}

/// <summary>
/// Explicit non-zero values, so a zero-initialized field or an integer 0 matches neither GOLD nor
/// CASH.
/// </summary>
public enum PRICE_TYPE
{
    GOLD    =10111111,
    CASH    =10222222,
}

[System.Serializable]
public struct SkillCommand
{
    public int length;
    public int key;
}
/// <summary>
/// NONE is 0; PLAY_SOLO_MODE is 1 and PLAY_GHOST_MODE 2.
/// </summary>
public enum PLAY_MODE
{
    NONE,
    PLAY_SOLO_MODE,
    PLAY_GHOST_MODE,
}


[System.Serializable]
public struct SkillDataInfo
{
    // 스킬 구분용
    public int iItemUID;    // 아이템 장착 UID
    public int iItemID;     // 아이템 ID

    /// <summary>
    /// A plain int with no range kept here. The skill field below defaults to 0, which is not a
    /// SteveSkill member until one is assigned.
    /// </summary>
    public int iSkillTier;

    // 사용할 스킬 정보
    public SteveSkill skill;
    public string strAniTriggerName;
}

/// <summary>
/// One shop row. PriceType is an int rather than PRICE_TYPE, so any integer is accepted into it.
/// The St, De and Ma prefixes of the location fields recur as three parallel groups in
/// ReadItemLookOutData and ReadLvPerStateData.
/// </summary>
[System.Serializable]
public struct ReadShopitemListData
{
    public int SellItemIndex;
    public int ItemID;
    public int ItemCount;
    public int ItemReinforce;
    public int PriceType;
    public int ItemPrice;
    public int StItemLocation;
    public int DeItemLocation;
    public int MaItemLocation;
}
/// <summary>
/// Unity serializes fields by name, so renaming ShopItemListDateList detaches it from data already
/// stored under that spelling.
/// </summary>
[System.Serializable]
public struct ReadShopItemListDateList
{
    public ReadShopitemListData[] ShopItemListDateList;
}
/// <summary>
/// ItemName and ItemDescription are ints, not text. Attributes sit in six fixed ItemAttributeN and
/// ItemAttributeValN pairs beside ItemAttributeCount, so a seventh attribute needs new fields
/// rather than a longer list.
/// </summary>
[System.Serializable]
public struct ReadItemData
{
    public int ID;
    public int ItemName;
    public int ItemDescription;
    public string Key;
    public int LookOutInfo;
    public int IconInfo;
    public int RestrictionLv;
    public string ItemGrade;
    public int FixPrice;
    public int DurabilityMax;
    public int EnchantValueMax;
    public int ItemAttributeCount;
    public int ItemAttribute1;
    public int ItemAttributeVal1;
    public int ItemAttribute2;
    public int ItemAttributeVal2;
    public int ItemAttribute3;
    public int ItemAttributeVal3;
    public int ItemAttribute4;
    public int ItemAttributeVal4;
    public int ItemAttribute5;
    public int ItemAttributeVal5;
    public int ItemAttribute6;
    public int ItemAttributeVal6;
}
[System.Serializable]
public struct ReadItemDataList
{
    public ReadItemData[] ItemDateList;
}


/// <summary>
/// Rewards use the same fixed-slot layout: two index and value pairs beside RewardCount.
/// </summary>
[System.Serializable]
public struct ReadWorldGrandPrixBossData
{
    public int BossID;
    public int BossNameID;
    public int BossLv;
    public int BossCommentID;
    public int BossLvCap;
    public int ChallengeCost;
    public int ChallengeCostVal;
    public int RewardCount;
    public int RewardIdx01;
    public int RewardVal01;
    public int RewardIdx02;
    public int RewardVal02;
}
[UnityEngine.SerializeField]
public struct ReadWorldGrandPrixBossDataList
{
    public ReadWorldGrandPrixBossData[] worldGrandPrixBossDataList;
}


/// <summary>
/// Twelve strings in three groups of four, one group per st, de and ma prefix, each with look,
/// look-off, texture and icon entries, keyed by ID.
/// </summary>
[System.Serializable]
public struct ReadItemLookOutData
{
    public int ID;
    public string st_look_info;
    public string st_look_info_Off;
    public string st_texture_info;
    public string st_icon_info;
    public string de_look_info;
    public string de_look_info_Off;
    public string de_texture_info;
    public string de_icon_info;
    public string ma_look_info ;
    public string ma_look_info_Off;
    public string ma_texture_info;
    public string ma_icon_info;
}
[System.Serializable]
public struct ReadItemLookOutDataList
{
    public ReadItemLookOutData[] ItemLookOutDataList;
}
/// <summary>
/// One string column per language, four in all; adding a language means adding a field.
/// </summary>
[System.Serializable]
public struct ReadTextData
{
    public int ItemID;
    public int TextID;
    public string TextKey;
    public string KrText;
    public string EnText;
    public string JpText;
    public string EsText;
}
[System.Serializable]
public struct ReadTextDataList
{
    public ReadTextData[] TextDataList;
}

/// <summary>
/// Adds font name and size to each row, with seventeen language text columns from KRText to THText.
/// </summary>
[System.Serializable]
public struct ReadLocalizationData
{
    public int ItemID;
    public int TextID;
    public string TextKey;
    public string TextFont;
    public int Fontsize;
    public string KRText;
	public string ENText;
	public string CHSText;
	public string CHTText;
	public string JPNText;
	public string DANText;
	public string ITAText;
	public string NLDText;
	public string NORText;
	public string PTRText;
	public string RUSText;
	public string SVText;
	public string VIEText;
	public string DEText;
	public string ESText;
	public string FrenchText;
    public string THText;
}
[System.Serializable]
public struct ReadLocalizationDataList
{
    public ReadLocalizationData[] LocalizationDataList;
}

/// <summary>
/// Three fixed attribute and value pairs beside ItemAttributeCount, half the slots of ReadItemData.
/// </summary>
[System.Serializable]
public struct ReadItemEnchantData
{
    public int ID;
    public int ReinforcePrice;
    public int ItemAttributeCount;
    public int ItemAttribute1;
    public int ItemAttributeVal1;
    public int ItemAttribute2;
    public int ItemAttributeVal2;
    public int ItemAttribute3;
    public int ItemAttributeVal3;
}
[System.Serializable]
public struct ReadItemEnchantDataList
{
    public ReadItemEnchantData[] ItemEnchantDataList;
}
/// <summary>
/// ReinforceMaterialNeed and StatModifier columns are numbered 2 to 5, giving four each, while
/// DismantleItemObtain runs 1 to 5, giving five.
/// </summary>
[System.Serializable]
public struct ReadEnchantDisassembleData
{
    public string ItemGrade;
    public string ItemType;
    public int ReinforcePrice;
    public int DismantlePrice;
    public int EnchantMaterialKey; 
    public int ReinforceMaterialNeed_2;
    public int ReinforceMaterialNeed_3;
    public int ReinforceMaterialNeed_4;
    public int ReinforceMaterialNeed_5;
    public int DismantleItemObtain1;
    public int DismantleItemObtain2;
    public int DismantleItemObtain3;
    public int DismantleItemObtain4;
    public int DismantleItemObtain5;
    public int StatAttributeKey;
    public int StatModifier2;
    public int StatModifier3;
    public int StatModifier4;
    public int StatModifier5;
}
[System.Serializable]
public struct ReadEnchantDisassembleDataList
{
    public ReadEnchantDisassembleData[] enchantDisassembleDatas;
}

/// <summary>
/// Maps a string Key to an int ID; nothing here keeps either unique.
/// </summary>
[System.Serializable]
public struct ReadKeyTableData
{
    public string Key;
    public int    ID;  
}
[System.Serializable]
public struct ReadKeyTableDataList
{
    public ReadKeyTableData[] KeyList;
}
[System.Serializable]
public struct ReadStatisticsKey
{
    public int key;
    public int upperKey;
}
[System.Serializable]
public struct ReadStatisticsKeyList
{
    public ReadStatisticsKey[] statisticsKeyList;
}
/// <summary>
/// Each row holds both a per-level figure and a total, such as levelUpExp beside totalExp, as
/// separate stored values.
/// </summary>
[System.Serializable]
public struct ReadLevelInfoData
{
    public int Lv;
    public int levelUpExp;
    public int totalExp;
    public int getHealthPoint;
    public int totalHealthPoint;
    public int maxHealthPoint;
    public int getTrickPoint;
    public int totalTrickPoint;
}

[System.Serializable]
public struct ReadLevelUpInfoDataList
{
    public ReadLevelInfoData[] LevelupInfoDataList;
}

/// <summary>
/// Eighteen stat gains in three groups of six, one group per st, de and ma prefix: speed,
/// zerotohundred, durability, jump, handling and boostercharge, plus shared health and trick point
/// gains.
/// </summary>
[System.Serializable]
public struct ReadLvPerStateData
{
    public int Lv;
    public int getHealthPoint;
    public int getTrickPoint;
    public int stgetspeed;
    public int stgetzerotohundred;
    public int stgetdurability;
    public int stgetjump;
    public int stgethandling;
    public int stgetboostercharge;
    public int degetspeed;
    public int degetzerotohundred;
    public int degetdurability;
    public int degetjump;
    public int degethandling;
    public int degetboostercharge;
    public int magetspeed;
    public int magetzerotohundred;
    public int magetdurability;
    public int magetjump;
    public int magethandling;
    public int magetboostercharge;
}
[UnityEngine.SerializeField]
public struct ReadLvPerStateDataList
{
    public ReadLvPerStateData[] LvPerStatDataList;
}

/// <summary>
/// TrickTime is the only float. Costs and powers each come in five numbered columns, one per tier
/// from 1 to 5.
/// </summary>
[System.Serializable]
public struct ReadSkillBuyPointData
{
    public int TrickID;
    public float TrickTime;
    public int TrickBuyTrickPoint;
    public int TrickReinforce1TrickPoint;
    public int TrickReinforce2TrickPoint;
    public int TrickReinforce3TrickPoint;
    public int TrickReinforce4TrickPoint;
    public int TrickReinforce5TrickPoint;
    public int getSkillPower1St;
    public int getSkillPower2St;
    public int getSkillPower3St;
    public int getSkillPower4St;
    public int getSkillPower5St;
}
[System.Serializable]
public struct ReadSkillBuyPointDataList
{
    public ReadSkillBuyPointData[] SkillBuyPointDataList;
}

/// <summary>
/// All stat columns are floats except indexrun, which is an int.
/// </summary>
[System.Serializable]
public struct ReadInGameStatData
{
    public int index;
    public float indexspeed;
    public float indexztoh;
    public int indexrun;
    public float indexjump;
    public float indexpower;
    public float indexPcharge;
}
[UnityEngine.SerializeField]
public struct ReadInGameStatDataList
{
    public ReadInGameStatData[] InGameStatDataList;
}
/// <summary>
/// Twelve parts, six wear and six bike, each as a model string and a texture string, 24 in all,
/// plus an icon and a body id.
/// </summary>
[System.Serializable]
public struct ReadBossLookOutData
{
    public int ID;
    public int bodyID;
    public string bossicon_info;
    public string helmat;
    public string helmat_texture;
    public string jersey;
    public string jersey_texture;
    public string pants;
    public string pants_texture;
    public string glove;
    public string glove_texture;
    public string shoes;
    public string shoes_texture;
    public string safePad;
    public string safePad_texture;
    public string bFrame;
    public string bFrame_texture;
    public string bSus;
    public string bSus_texture;
    public string bGear;
    public string bGear_texture;
    public string bFrontWheel;
    public string bFrontWheel_texture;
    public string bRearWheel;
    public string bRearWheel_texture;
    public string bSad;
    public string bSad_texture;
}
[UnityEngine.SerializeField]
public struct ReadBossLookOutDataList
{
    public ReadBossLookOutData[] bossLookOutDataList;
}

/// <summary>
/// Three placings per level, each with EXP, Gold and Count columns. This matches the first three
/// places of ResultRank; Rank_4ST has no column.
/// </summary>
[System.Serializable]
public struct ReadRewardData
{
    public int Level;
    public int EXP1st;
    public int EXP2nd;
    public int EXP3rd;
    public int Gold1st;
    public int Gold2nd;
    public int Gold3rd;
    public int Count1st;
    public int Count2nd;
    public int Count3rd;
}


[System.Serializable]
public struct ReadRewardDataList
{
    public ReadRewardData[] RewardDataList;
}

/// <summary>
/// Three Class, Rate and Count triples beside one TotalRate; Class is a string while rate and count
/// are ints.
/// </summary>
[System.Serializable]
public struct ReadRandomBoxData
{
    public int BoxID;
    public int Number;
    public int ItemID;
    public int TotalRate; 
    public string Class1;
    public int Rate1;
    public int Count1;
    public string Class2;
    public int Rate2;
    public int Count2;
    public string Class3;
    public int Rate3;
    public int Count3;
}
[System.Serializable]
public struct ReadRandomBoxDataList
{
    public ReadRandomBoxData[] RandomBoxDataList;
}

[System.Serializable]
public struct ReadRandomBoxTableData
{
    public int openTime;
    public int boxGrade;
}

[System.Serializable]
public struct ReadRandomBoxTableDataList
{
    public ReadRandomBoxTableData[] randomBoxs;
}

/// <summary>
/// Up to four reward index and count pairs beside rewardCount, in fixed slots.
/// </summary>
[System.Serializable]
public struct ReadCharacterTaskData
{
    public int taskID;
    public int charType;
    public int taskType;
    public int TaskLocation;
    public int tier;
    public int taskNameTextID;
    public int taskDescriptionTextID;
    public int appearLv;
    public int EnchantResource;
    public int EnchantResourceCount;
    public int useResource;  
    public int useResourceVal;
    public int processingTime;
    public int rewardCount;
    public int rewardItemIdx1;
    public int rewardItemCount1;
    public int rewardItemIdx2;
    public int rewardItemCount2;
    public int rewardItemIdx3;
    public int rewardItemCount3;
    public int rewardItemIdx4;
    public int rewardItemCount4;
}
[System.Serializable]
public struct ReadCharTaskDataList
{
    public ReadCharacterTaskData[] CharTaskDataList;
}

/// <summary>
/// The same twelve parts as the boss look table, each as a model and material string.
/// </summary>
[System.Serializable]
public struct ReadMultyCharClothData
{
    public int Index;
    public int bodyID;
    public string mHelmatModel;
    public string mHelmatMat;
    public string mJerseyModel;
    public string mJerseyMat;
    public string mPantModel;
    public string mPantMat;
    public string mGloveModel;
    public string mGloveMat;
    public string mShoseModel;
    public string mShoseMat;
    public string mSafePadModel;
    public string mSafePadMat;
    public string mFrameModel;
    public string mFrameMat;
    public string mSusModel;
    public string mSusMat;
    public string mCrankModel;
    public string mCrankMat;
    public string mFrontWModel;
    public string mFrontWMat;
    public string mRearWModel;
    public string mRearWMat;
    public string mSeatModel;
    public string mSeatMat;
}
/// <summary>
/// Unity serializes fields by name, so renaming racingClothDataList detaches it from data stored
/// under that name.
/// </summary>
[UnityEngine.SerializeField]
public struct ReadMultyCharClothDataList
{
    public ReadMultyCharClothData[] racingClothDataList;
}

/// <summary>
/// Skill slots come in three groups with H, M and L suffixes, each with eleven slots numbered 00 to
/// 10, and every slot has four ints: jump type, ID, tier and rate. That gives 3 × 11 × 4 = 132
/// skill fields before bodyID, icon_info and the twelve part model and texture pairs.
/// </summary>
[System.Serializable]
public struct ReadAIData
{
    public int Index;
    public string aiName;
    public int VsPlayerLv;
    public int speedIdx;
    public int zToHIdx;
    public int runIdx;
    public int jumpIdx;
    public int powerIdx;
    public int ChargeIdx;
    public int skillJumpTypeH00;
    public int Skill00HID;
    public int Skill00HTier;
    public int Skill00HRate;
    public int skillJumpTypeH01;
    public int Skill01HID;
    public int Skill01HTier;
    public int Skill01HRate;
    public int skillJumpTypeH02;
    public int Skill02HID;
    public int Skill02HTier;
    public int Skill02HRate;
    public int skillJumpTypeH03;
    public int Skill03HID;
    public int Skill03HTier;
    public int Skill03HRate;
    public int skillJumpTypeH04;
    public int Skill04HID;
    public int Skill04HTier;
    public int Skill04HRate;
    public int skillJumpTypeH05;
    public int Skill05HID;
    public int Skill05HTier;
    public int Skill05HRate;
    public int skillJumpTypeH06;
    public int Skill06HID;
    public int Skill06HTier;
    public int Skill06HRate;
    public int skillJumpTypeH07;
    public int Skill07HID;
    public int Skill07HTier;
    public int Skill07HRate;
    public int skillJumpTypeH08;
    public int Skill08HID;
    public int Skill08HTier;
    public int Skill08HRate;
    public int skillJumpTypeH09;
    public int Skill09HID;
    public int Skill09HTier;
    public int Skill09HRate;
    public int skillJumpTypeH10;
    public int Skill10HID;
    public int Skill10HTier;
    public int Skill10HRate;
    public int skillJumpTypeM00;
    public int Skill00MID;
    public int Skill00MTier;
    public int Skill00MRate;
    public int skillJumpTypeM01;
    public int Skill01MID;
    public int Skill01MTier;
    public int Skill01MRate;
    public int skillJumpTypeM02;
    public int Skill02MID;
    public int Skill02MTier;
    public int Skill02MRate;
    public int skillJumpTypeM03;
    public int Skill03MID;
    public int Skill03MTier;
    public int Skill03MRate;
    public int skillJumpTypeM04;
    public int Skill04MID;
    public int Skill04MTier;
    public int Skill04MRate;
    public int skillJumpTypeM05;
    public int Skill05MID;
    public int Skill05MTier;
    public int Skill05MRate;
    public int skillJumpTypeM06;
    public int Skill06MID;
    public int Skill06MTier;
    public int Skill06MRate;
    public int skillJumpTypeM07;
    public int Skill07MID;
    public int Skill07MTier;
    public int Skill07MRate;
    public int skillJumpTypeM08;
    public int Skill08MID;
    public int Skill08MTier;
    public int Skill08MRate;
    public int skillJumpTypeM09;
    public int Skill09MID;
    public int Skill09MTier;
    public int Skill09MRate;
    public int skillJumpTypeM10;
    public int Skill10MID;
    public int Skill10MTier;
    public int Skill10MRate;
    public int skillJumpTypeL00;
    public int Skill00LID;
    public int Skill00LTier;
    public int Skill00LRate;
    public int skillJumpTypeL01;
    public int Skill01LID;
    public int Skill01LTier;
    public int Skill01LRate;
    public int skillJumpTypeL02;
    public int Skill02LID;
    public int Skill02LTier;
    public int Skill02LRate;
    public int skillJumpTypeL03;
    public int Skill03LID;
    public int Skill03LTier;
    public int Skill03LRate;
    public int skillJumpTypeL04;
    public int Skill04LID;
    public int Skill04LTier;
    public int Skill04LRate;
    public int skillJumpTypeL05;
    public int Skill05LID;
    public int Skill05LTier;
    public int Skill05LRate;
    public int skillJumpTypeL06;
    public int Skill06LID;
    public int Skill06LTier;
    public int Skill06LRate;
    public int skillJumpTypeL07;
    public int Skill07LID;
    public int Skill07LTier;
    public int Skill07LRate;
    public int skillJumpTypeL08;
    public int Skill08LID;
    public int Skill08LTier;
    public int Skill08LRate;
    public int skillJumpTypeL09;
    public int Skill09LID;
    public int Skill09LTier;
    public int Skill09LRate;
    public int skillJumpTypeL10;
    public int Skill10LID;
    public int Skill10LTier;
    public int Skill10LRate;
    public int bodyID;
    public string icon_info;
    public string helmat;
    public string helmatTexture;
    public string jersey;
    public string jerseyTexture;
    public string pants;
    public string pantsTexture;
    public string gloves;
    public string glovesTexture;
    public string shoes;
    public string shoesTexture;
    public string safePad;
    public string safePadTexture;
    public string bFrame;
    public string bFrameTexture;
    public string bSus;
    public string bSusTexture;
    public string bGear;
    public string bGearTexture;
    public string bFrontWheel;
    public string bFrontWheelTexture;
    public string bRearWheel;
    public string bRearWheelTexture;
    public string bSaddle;
    public string bSaddleTexture;
}
[UnityEngine.SerializeField]
public struct ReadAIDataList
{
    public ReadAIData[] aiDataList;
}





/// <summary>
/// Four ints per row: index, goal amount, reward key and reward amount.
/// </summary>
[System.Serializable]
public struct ReadDailyQuestData
{
    public int index;
    public int GoalAmount;
    public int RewardKey;
    public int RewardAmount;
}
[System.Serializable]
public struct ReadDailyQuestList
{
    public ReadDailyQuestData[] dailyQuestList;
}

/// <summary>
/// Uses a List instead of an array like most other wrappers; Unity serializes both forms.
/// </summary>
[System.Serializable]
public struct ReadGuidQuestTableDataList
{
    public List<ReadGuidQuestTableData> readGuidQuestDatas;
}


[System.Serializable]
public struct ReadRollBookTableDataList
{
    List<ReadRollBookTableData> rollBookDatas;
}


/// <summary>
/// Three count and reward tiers sharing one RewardKey.
/// </summary>
[System.Serializable]
public struct  ReadAchievementData
{
    public int id;
    public int achiveTextID;
    public int Count1;
    public int Count2;
    public int Count3;
    public int RewardKey;
    public int Reward1;
    public int Reward2;
    public int Reward3;
}
[System.Serializable]
public struct ReadAchievementDataList
{
    public ReadAchievementData[] achievementList;
}



/// <summary>
/// date is stored as an int, not a date type.
/// </summary>
[System.Serializable]
public struct ReadAnniversaryTableData
{
    public int date;
}
[System.Serializable]
public struct ReadAnniversaryTableDataList
{
    List<ReadAnniversaryTableData>  anniversaryDatas;
    
}
