/*
 * Shared game vocabulary: enums for item grades, equipment, consumables, characters, animations,
 * rooms, statistics and languages, string ids for leaderboard and achievement entries, and a few
 * small interfaces and data structs. Several enums reuse the same numeric ids, so an int can be
 * cast from one to another and keep its meaning. For example, ITEM_TYPE.EQUIP_WEAR_GLOVES and
 * EQUIPMENT_CATEGORY.Wear_Gloves are both 20700106. Members tagged with KeyValue carry a string,
 * such as a model path or an animation name, alongside their number. Where members take implicit
 * values, inserting one in the middle renumbers every member after it, and that changes any int
 * already stored.
 */
using System;

/// <summary>
/// Grades rise from D = 1 to SS = 6, so plain integer comparisons such as grade &gt;= ITEM_GRADE.A
/// rank items. NONE and E share 0, so a zero grade cannot tell them apart, and turning 0 back into
/// a name may give either one.
/// </summary>
public enum ITEM_GRADE
{
    NONE = 0,
    E = 0,
    D = 1,
    C = 2,
    B = 3,
    A = 4,
    S = 5,
    SS = 6
}
/// <summary>
/// Each value equals the ITEM_TYPE EQUIP_ member for the same part, so casting between the two
/// enums through int keeps the part. Wear ids run 20700101 to 20700107 and bike ids run 20700201 to
/// 20700207, and in each run 01 is the set.
/// </summary>
public enum EQUIPMENT_CATEGORY
{
    Wear_Set = 20700101,
    Wear_Helmet = 20700102,
    Wear_Jersy = 20700103,
    Wear_Pants = 20700104,
    Wear_Shoes = 20700105,
    Wear_Gloves = 20700106,
    Wear_Pads = 20700107,
    Bike_Set = 20700201,
    Bike_Frame = 20700202,
    Bike_Suspension = 20700203,
    Bike_Gear = 20700204,
    Bike_FrontTire = 20700205,
    Bike_RearTire = 20700206,
    Bike_Saddle = 20700207
}

/// <summary>
/// Values 2 to 7 match the last two digits of the wear parts in EQUIPMENT_CATEGORY. For example,
/// Wear_Gloves is 20700106, and 20700106 − 20700100 = 6 = PARTS_GLOVE. Value 1, the set's digit,
/// has no member here.
/// </summary>
public enum COSTUME_PARTS
{
    NONE = 0,
    PARTS_HELMET = 2,
    PARTS_JERSEY = 3,
    PARTS_PANTS  = 4,
    PARTS_SHOES  = 5,
    PARTS_GLOVE  = 6,
    PARTS_SAFEPAD = 7,
}
/// <summary>
/// Active and passive keys with the same index sit 10 apart, for example CONSUMABLEITEM_ACTIVE_01
/// at 22000001 and CONSUMABLEITEM_PASSIVE_01 at 22000011. The ids 22000003 to 22000009 are not
/// used.
/// </summary>
public enum CONSUM_KEY
{
    CONSUMABLEITEM_ACTIVE_00 = 22000000,
    CONSUMABLEITEM_ACTIVE_01 = 22000001,
    CONSUMABLEITEM_ACTIVE_02 = 22000002,
    CONSUMABLEITEM_PASSIVE_00 = 22000010,
    CONSUMABLEITEM_PASSIVE_01 = 22000011,
    CONSUMABLEITEM_PASSIVE_02 = 22000012,
}
/// <summary>
/// NONE at 0 is what an unset field of this type holds. Steve and Syneza share the 2101 prefix, and
/// Marie and Omertas share 2102.
/// </summary>
public enum KEY_CHARACTER_LIST
{
    [KeyValue("None")]
    NONE = 0,
    [KeyValue("Steve")]
    KEY_CHARACTER_STEVE = 21010001,
    [KeyValue("Syneza")]
    KEY_CHARACTER_SYNEZA = 21010002,
    [KeyValue("Marie")]
    KEY_CHARACTER_MARIE = 21020001,
    [KeyValue("Omertas")] KEY_CHARACTER_OMERTAS = 21020002,   // 플레이 캐릭터가 아님: 보스 줄 세우기의 첫 기준 (WorldGrandPrixBossManager, 간격 0)
}

/// <summary>
/// Ids run from 1 to 45 with no gaps, grouped by character and then by the number in the member
/// name. A KeyValue path need not be unique: KEY_CHARACTER_STEVE_02_A_001,
/// KEY_CHARACTER_STEVE_03_A_001 and KEY_CHARACTER_STEVE_04_A_001 all carry the same path, so
/// mapping a path back to a member is not one-to-one.
/// </summary>
public enum KEY_CHARACTER_PARTS_LIST
{
    [KeyValue("None")]
    NONE = 0,

    // 병원
    [KeyValue("FBXModels/AllModel/st_04_a_001_setup")]
    KEY_CHARACTER_STEVE_02_A_001 = 1,
    [KeyValue("FBXModels/AllModel/st_02_b_001_setup")]
    KEY_CHARACTER_STEVE_02_B_001 = 2,
    [KeyValue("FBXModels/AllModel/st_02_c_001_setup")]
    KEY_CHARACTER_STEVE_02_C_001 = 3,
    [KeyValue("FBXModels/AllModel/st_02_f_001_setup")]
    KEY_CHARACTER_STEVE_02_F_001 = 4,
    // 제과점
    [KeyValue("FBXModels/AllModel/st_04_a_001_setup")]
    KEY_CHARACTER_STEVE_03_A_001 = 5,
    [KeyValue("FBXModels/AllModel/st_03_b_001_setup")]
    KEY_CHARACTER_STEVE_03_B_001 = 6,
    [KeyValue("FBXModels/AllModel/st_03_c_001_setup")]
    KEY_CHARACTER_STEVE_03_C_001 = 7,
    [KeyValue("FBXModels/AllModel/st_03_f_001_setup")]
    KEY_CHARACTER_STEVE_03_F_001 = 8,
    // 소방관
    [KeyValue("FBXModels/AllModel/st_04_a_001_setup")]
    KEY_CHARACTER_STEVE_04_A_001 = 9,
    [KeyValue("FBXModels/AllModel/st_04_b_001_setup")]
    KEY_CHARACTER_STEVE_04_B_001 = 10,
    [KeyValue("FBXModels/AllModel/st_04_c_001_setup")]
    KEY_CHARACTER_STEVE_04_C_001 = 11,
    [KeyValue("FBXModels/AllModel/st_04_d_001_setup")]
    KEY_CHARACTER_STEVE_04_D_001 = 12,
    [KeyValue("FBXModels/AllModel/st_04_f_001_setup")]
    KEY_CHARACTER_STEVE_04_F_001 = 13,
    // 형사
    [KeyValue("FBXModels/AllModel/st_06_a_001_setup")]
    KEY_CHARACTER_STEVE_06_A_001 = 14,
    [KeyValue("FBXModels/AllModel/st_06_b_001_setup")]
    KEY_CHARACTER_STEVE_06_B_001 = 15,
    [KeyValue("FBXModels/AllModel/st_06_c_001_setup")]
    KEY_CHARACTER_STEVE_06_C_001 = 16,
    [KeyValue("FBXModels/AllModel/st_06_d_001_setup")]
    KEY_CHARACTER_STEVE_06_D_001 = 17,
    [KeyValue("FBXModels/AllModel/st_06_e_001_setup")]
    KEY_CHARACTER_STEVE_06_E_001 = 18,
    [KeyValue("FBXModels/AllModel/st_06_f_001_setup")]
    KEY_CHARACTER_STEVE_06_F_001 = 19,

    // 병원
    [KeyValue("FBXModels/AllModel/de_04_a_001_setup")]
    KEY_CHARACTER_SYNEZA_02_A_001 = 20,
    [KeyValue("FBXModels/AllModel/de_02_b_001_setup")]
    KEY_CHARACTER_SYNEZA_02_B_001 = 21,
    [KeyValue("FBXModels/AllModel/de_02_c_001_setup")]
    KEY_CHARACTER_SYNEZA_02_C_001 = 22,
    [KeyValue("FBXModels/AllModel/de_02_f_001_setup")]
    KEY_CHARACTER_SYNEZA_02_F_001 = 23,
    // 제과점
    [KeyValue("FBXModels/AllModel/de_03_a_001_setup")]
    KEY_CHARACTER_SYNEZA_03_A_001 = 24,
    [KeyValue("FBXModels/AllModel/de_03_b_001_setup")]
    KEY_CHARACTER_SYNEZA_03_B_001 = 25,
    [KeyValue("FBXModels/AllModel/de_03_c_001_setup")]
    KEY_CHARACTER_SYNEZA_03_C_001 = 26,
    [KeyValue("FBXModels/AllModel/de_03_f_001_setup")]
    KEY_CHARACTER_SYNEZA_03_F_001 = 27,
    // 소방관
    [KeyValue("FBXModels/AllModel/de_04_a_001_setup")]
    KEY_CHARACTER_SYNEZA_04_A_001 = 28,
    [KeyValue("FBXModels/AllModel/de_04_b_001_setup")]
    KEY_CHARACTER_SYNEZA_04_B_001 = 29,
    [KeyValue("FBXModels/AllModel/de_04_c_001_setup")]
    KEY_CHARACTER_SYNEZA_04_C_001 = 30,
    [KeyValue("FBXModels/AllModel/de_04_d_001_setup")]
    KEY_CHARACTER_SYNEZA_04_D_001 = 31,
    [KeyValue("FBXModels/AllModel/de_04_f_001_setup")]
    KEY_CHARACTER_SYNEZA_04_F_001 = 32,


    [KeyValue("FBXModels/AllModel/ma_01_f_001_setup")]
    KEY_CHARACTER_MARIE_01_F_001 = 33,
    [KeyValue("FBXModels/AllModel/ma_02_a_001_setup")]
    KEY_CHARACTER_MARIE_02_A_001 = 34,
    [KeyValue("FBXModels/AllModel/ma_02_b_001_setup")]
    KEY_CHARACTER_MARIE_02_B_001 = 35,
    [KeyValue("FBXModels/AllModel/ma_02_c_001_setup")]
    KEY_CHARACTER_MARIE_02_C_001 = 36,
    [KeyValue("FBXModels/AllModel/ma_02_f_001_setup")]
    KEY_CHARACTER_MARIE_02_F_001 = 37,

    [KeyValue("FBXModels/AllModel/ma_03_b_001_setup")]
    KEY_CHARACTER_MARIE_03_B_001 = 38,
    [KeyValue("FBXModels/AllModel/ma_03_c_001_setup")]
    KEY_CHARACTER_MARIE_03_C_001 = 39,
    [KeyValue("FBXModels/AllModel/ma_03_f_001_setup")]
    KEY_CHARACTER_MARIE_03_F_001 = 40,

    [KeyValue("FBXModels/AllModel/ma_04_a_001_setup")]
    KEY_CHARACTER_MARIE_04_A_001 = 41,
    [KeyValue("FBXModels/AllModel/ma_04_b_001_setup")]
    KEY_CHARACTER_MARIE_04_B_001 = 42,
    [KeyValue("FBXModels/AllModel/ma_04_c_001_setup")]
    KEY_CHARACTER_MARIE_04_C_001 = 43,
    [KeyValue("FBXModels/AllModel/ma_04_d_001_setup")]
    KEY_CHARACTER_MARIE_04_D_001 = 44,
    [KeyValue("FBXModels/AllModel/ma_04_f_001_setup")]
    KEY_CHARACTER_MARIE_04_F_001 = 45,
}

/// <summary>
/// Languages are numbered 1 to 17 with no gaps, and NONE is 0. ILocalization.Refresh_LocalText
/// receives one of these values.
/// </summary>
public enum ELANGUAGE
{
    NONE = 0,
    ENText = 1,
    KRText = 2,
    CHSText = 3,
    CHTText = 4,
    JPNText = 5,
    DANText = 6,
    ITAText = 7,
    NLDText = 8,
    NORText = 9,
    PTRText = 10,
    RUSText = 11,
    SVText = 12,
    VIEText = 13,
    DEText = 14,
    ESText = 15,
    FrenchText = 16,
    THText = 17,
}
/// <summary>
/// Every value here also appears in ITEM_MATERIAL under the same number, so a cast from ENCHANT_KEY
/// to ITEM_MATERIAL always lands on a named member. The reverse does not hold:
/// ITEM_MATERIAL.ENCHANTITEM_04_CHAIN is 10700004 and has no ENCHANT_KEY member, so Enum.IsDefined
/// on the cast value returns false.
/// </summary>
public enum ENCHANT_KEY
{
    // 초보자용
    ENCHANTITEM_01_SANDPAPER =   10700001,   // ITEM_MATERIAL.ENCHANTITEM_01_TAPE 과 같은 값 (InventoryLeftPopup 의 처음 값)
    ENCHANTITEM_02_MD400 =       10700002,
    ENCHANTITEM_06_COMPRESSOR =  10700006,
    ENCHANTITEM_07_SPANNER =     10700007,
    ENCHANTITEM_09_PLASTIC_PANEL=    10700009,
    ENCHANTITEM_13_SRWING_MACHINE=   10700013,
    ENCHANTITEM_14_GLUE=                 10700014,
}

/// <summary>
/// Ids count up from 10700001, one above ITEM_TYPE.ENCHANTITEM at 10700000. The ids 10700003 and
/// 10700012 are not used.
/// </summary>
public enum ITEM_MATERIAL
{
    ENCHANTITEM_01_TAPE =       10700001,
    ENCHANTITEM_02_MD400 =       10700002,
    ENCHANTITEM_04_CHAIN =   10700004,
    ENCHANTITEM_05_WRLDING_MACHINE =     10700005,
    ENCHANTITEM_06_COMPRESSOR =  10700006,
    ENCHANTITEM_07_SPANNER =     10700007,
    ENCHANTITEM_08_RUBBER_PATCH =    10700008,
    ENCHANTITEM_09_PLASTIC_PANEL=    10700009,
    ENCHANTITEM_10_MACROMOLECULE=    10700010,
    ENCHANTITEM_11_WIRE=    10700011,
    ENCHANTITEM_13_SRWING_MACHINE=   10700013,
    ENCHANTITEM_14_GLUE=                 10700014,
}
/// <summary>
/// Every member except the last four has an explicit id. ItemType_GetStat_PhysicalStrength through
/// ItemType_None count on from 20800007 as 20800008, 20800009, 20800010 and 20800011. So
/// ItemType_None is not 0, and default(ITEM_TYPE) matches no member.
/// </summary>
public enum ITEM_TYPE
{
    // 리소스
    RESOURCE_GOLD = 10111111,
    RESOURCE_CASH = 10222222,
    RESOURCE_TIME = 10222223,
    RESOURCE_EXP = 10333333,
    CHRACTER = 10333334,
    ItemType_Enemy = 10333335,
    RESOURCE_TRICK = 10555555,
    MAP_01_SANTORINI = 30000001,
    ItemType_SetItem = 30000002,
    /// <summary>
    /// Declared after the 30000000 ids but valued 10666666. Enum.GetValues lists members by value,
    /// not by declaration order, so this member comes after RESOURCE_TRICK and before ENCHANTITEM.
    /// </summary>
    RESOURCE_ACTION_POINT = 10666666,

    EQUIP_WEAR_SET = 20700101,
    EQUIP_WEAR_HELMET = 20700102,
    EQUIP_WEAR_JERSEY = 20700103,
    EQUIP_WEAR_PANTS = 20700104,
    EQUIP_WEAR_SHOES = 20700105,
    EQUIP_WEAR_GLOVES = 20700106,
    EQUIP_WEAR_PADS = 20700107,

    EQUIP_BIKE_SET = 20700201,
    EQUIP_BIKE_FRAME = 20700202,
    EQUIP_BIKE_SUSPENSION = 20700203,
    EQUIP_BIKE_GEAR = 20700204,
    EQUIP_BIKE_FRONTTIRE = 20700205,
    EQUIP_BIKE_REARTIRE = 20700206,
    EQUIP_BIKE_SADDLE = 20700207,
    
    /// <summary>
    /// One type covers every enchant material. Each material has its own ITEM_MATERIAL id, from
    /// 10700001 upward, just above this value.
    /// </summary>
    ENCHANTITEM = 10700000,

    /// <summary>
    /// Stat ids run from 20800001 to 20800006 here and continue at 20800007 with the members below,
    /// so the stat range has no gap from 20800001 to 20800010.
    /// </summary>
    STAT_TOPSPEED = 20800001,
    STAT_ZERO_TO_HUNDRED = 20800002,
    STAT_RUNSPEED = 20800003,
    STAT_JUMP = 20800004,
    STAT_MAXBOOSTER = 20800005,
    STAT_BOOSTER_CHARGE = 20800006,

    // 스탯 타입 표기
    ItemType_GetStat_Endurance = 20800007,//지구력 = 체력
    ItemType_GetStat_PhysicalStrength, //근력
    ItemType_GetStat_Agility, //순발력
    ItemType_GetStat_Balance, //균형감
    ItemType_None,
}
/// <summary>
/// Every id from 500000001 to 500000070 is used exactly once, though not in declaration order, so
/// the next free id is 500000071. NONE and STATICS_NONE are both 0.
/// </summary>
public enum E_STATISTICS_KEY
{
    NONE = 0,
    STATICS_NONE = 0,
    KEY_TASK_OFFICE = 500000001,
    KEY_TASK_GYM = 500000002,
    KEY_TASK_HOME = 500000003,
    KEY_SKILL_USE_TOTAL = 500000054,
    KEY_SKILL_SUCCES = 500000004,
    KEY_SKILL_FAIL = 500000005,
    KEY_SKILL_LEAN = 500000045,
    KEY_SKILL_ENCHANT = 500000070,
    KEY_SKILL_ENCHANT_MAX = 500000046,
    KEY_WGP_TOTAL = 500000006,
    KEY_WGP_WIN = 500000007,
    KEY_WGP_LOSE = 500000008,
    KEY_WGP_BOSS_CLEAR_COUNT = 500000062,
    KEY_RACE_TOTAL = 500000009,
    KEY_RACE_1st = 500000010,
    KEY_RACE_2nd = 500000011,
    KEY_RACE_3rd = 500000012,
    KEY_RACE_4th = 500000013,
    KEY_RACE_Retier = 500000014,
    KEY_RACE_Drop = 500000015,
    KEY_ITEM_EQUIP_OBTAIN = 500000016,
    /// <summary>
    /// Each per-grade run is laid out from D to SS in ITEM_GRADE order, so a key equals a base plus
    /// the grade: wear is 500000016 + grade, bike is 500000055 + grade, all items is 500000062 +
    /// grade and max enchant is 500000047 + grade. For B (3), wear gives 500000019, which is
    /// KEY_ITEM_B_WEAR_OBTAIN. Only grades 1 to 6 land inside a run. E or NONE (0) gives the base
    /// itself, which is a different key, such as KEY_ITEM_EQUIP_OBTAIN for wear.
    /// </summary>
    KEY_ITEM_D_WEAR_OBTAIN = 500000017,
    KEY_ITEM_C_WEAR_OBTAIN = 500000018,
    KEY_ITEM_B_WEAR_OBTAIN = 500000019,
    KEY_ITEM_A_WEAR_OBTAIN = 500000020,
    KEY_ITEM_S_WEAR_OBTAIN = 500000021,
    KEY_ITEM_SS_WEAR_OBTAIN = 500000022,
    KEY_ITEM_D_BIKE_OBTAIN = 500000056,
    KEY_ITEM_C_BIKE_OBTAIN = 500000057,
    KEY_ITEM_B_BIKE_OBTAIN = 500000058,
    KEY_ITEM_A_BIKE_OBTAIN = 500000059,
    KEY_ITEM_S_BIKE_OBTAIN = 500000060,
    KEY_ITEM_SS_BIKE_OBTAIN = 500000061,
    KEY_ITEM_D_OBTAIN = 500000063,
    KEY_ITEM_C_OBTAIN = 500000064,
    KEY_ITEM_B_OBTAIN = 500000065,
    KEY_ITEM_A_OBTAIN = 500000066,
    KEY_ITEM_S_OBTAIN = 500000067,
    KEY_ITEM_SS_OBTAIN = 500000068,
    KEY_ITEM_D_MAX_ENCHANT = 500000048,
    KEY_ITEM_C_MAX_ENCHANT = 500000049,
    KEY_ITEM_B_MAX_ENCHANT = 500000050,
    KEY_ITEM_A_MAX_ENCHANT = 500000051,
    KEY_ITEM_S_MAX_ENCHANT = 500000052,
    KEY_ITEM_SS_MAX_ENCHANT = 500000053,
    KEY_ITEM_ENCHANT_MAX = 500000055,
    KEY_ITEM_SET_OBTAIN = 500000047,
    KEY_CONSUM_OBTAIN = 500000023,
    KEY_CONSUM_USE = 500000024,
    KEY_ACTIVE_CONSUM_OBTAIN = 500000025,
    KEY_ACTIVE_CONSUM_USE = 500000026,
    KEY_PASSIVE_CONSUM_OBTAIN = 500000027,
    KEY_PASSIVE_CONSUM_USE = 500000028,
    KEY_ENCHANT_OBTAIN = 500000029,
    KEY_ENCHANT_SPEND = 500000030,
    KEY_GOLD_OBTAIN = 500000031,
    /// <summary>
    /// Box kinds follow the same order in the obtain run and the open run, so each open key is its
    /// obtain key plus 6. For example, KEY_BOX_GOLD_OBTAIN is 500000034, and 500000034 + 6 =
    /// 500000040, which is KEY_BOX_GOLD_OPEN.
    /// </summary>
    KEY_BOX_BRONZE_OBTAIN = 500000032,
    KEY_BOX_SILVER_OBTAIN = 500000033,
    KEY_BOX_GOLD_OBTAIN = 500000034,
    KEY_BOX_CRYSTAL_OBTAIN = 500000035,
    KEY_BOX_DIAMOND_OBTAIN = 500000036,
    KEY_BOX_TOTAL_OBTAIN = 500000037,
    KEY_BOX_BRONZE_OPEN = 500000038,
    KEY_BOX_SILVER_OPEN = 500000039,
    KEY_BOX_GOLD_OPEN = 500000040,
    KEY_BOX_CRYSTAL_OPEN = 500000041,
    KEY_BOX_DIAMOND_OPEN = 500000042,
    KEY_BOX_TOTAL_OPEN = 500000043,
    KEY_DAYIL_QUEST_COMPLETE = 500000044,
    KEY_SHOW_AD = 500000069,
};

/// <summary>
/// Members from KEY_HOME_DOOR_OPEN onward take implicit values counting up from KEY_MOVE = 5, so
/// KEY_HOME_DOOR_OPEN is 6 and KEY_GYM_TRAMPOLIN is 14. Adding or removing a member anywhere in
/// that run renumbers every member after it. KeyValue strings need not be unique: several members
/// carry st_street_car_starting_001.
/// </summary>
public enum KEY_ANIM_LIST
{
    [KeyValue("None")]
    NONE = 0,
    [KeyValue("None")]
    KEY_NONE = NONE,    // NONE 과 같음 (SynezaCharacter, MarieCharacter)
    [KeyValue("Default")]
    KEY_DFAULT = 1,
    [KeyValue("Idle")]
    KEY_IDLE = 2,
    [KeyValue("Select")]
    KEY_SELECT = 3,
    [KeyValue("Play")]
    KEY_PLAY = 4,
    [KeyValue("Move")]
    KEY_MOVE = 5,
    
    [KeyValue("home_door_open_001")]
    KEY_HOME_DOOR_OPEN,
    [KeyValue("home_finish_idle")]
    KEY_HOME_FINISH_IDLE,
    [KeyValue("home_standby_001")]
    KEY_HOME_IDLE,
    [KeyValue("home_move_001")]
    KEY_HOME_MOVE,

    [KeyValue("gym_running_001")]
    KEY_GYM_RUNNING,
    [KeyValue("gym_stretch_001")]
    KEY_GYM_STRETCH,
    [KeyValue("gym_cycle_001")]
    KEY_GYM_CYCLE,
    [KeyValue("gym_legPress_001")]
    KEY_GYM_LEGPRESS,
    [KeyValue("gym_trampolin_001")]
    KEY_GYM_TRAMPOLIN,

    [KeyValue("gym_benchpress_001")]
    KEY_GYM_BENCHPRESS,

    [KeyValue("npc06_01_street_idle_001")]
    KEY_STREET_DOG_IDLE01,
    [KeyValue("npc06_01_street_idle_002")]
    KEY_STREET_DOG_IDLE02,
    [KeyValue("npc06_01_street_active_001")]
    KEY_STREET_DOG_ACTIVE_IDLE001,

    [KeyValue("st_home_game_001")]
    KEY_ST_HOME_GAME,
    [KeyValue("st_home_tv_001")]
    KEY_ST_HOME_MOVIE,
    [KeyValue("st_home_sleep_001")]
    KEY_ST_HOME_SLEEP,
    [KeyValue("st_home_rc_001")]
    KEY_ST_HOME_RC,
    [KeyValue("st_home_music_001")]
    KEY_ST_HOME_MUSIC,
    [KeyValue("st_home_drone_001")]
    KEY_ST_HOME_DRONE,

    [KeyValue("st_office_notebook_001")]
    KEY_ST_OFFICE_NOTEBOOK,
    [KeyValue("st_office_meeting_001")]
    KEY_ST_OFFICE_MEETING,
    [KeyValue("st_office_approve_001")]
    KEY_ST_OFFICE_APPROVE,
    [KeyValue("st_street_car_starting_001")]
    KEY_ST_OFFICE_DAILYTASK,
    [KeyValue("st_office_review_001")]
    KEY_ST_OFFICE_REVIEW,
    [KeyValue("st_office_cellphone_001")]
    KEY_ST_OFFICE_PHONE,
    [KeyValue("st_office_golf_001")]
    KEY_ST_OFFICE_GOLF,

    [KeyValue("st_street_car_starting_001")]
    KEY_STREET_STORAGE,
    [KeyValue("st_street_car_starting_001")]
    KEY_STREET_REPAIR,
    [KeyValue("st_street_car_starting_001")]
    KEY_STREET_CUSTOM,
    [KeyValue("st_street_car_starting_001")]
    KEY_STREET_BUY,
    [KeyValue("st_street_car_starting_001")]
    KEY_STREET_CAR,
    [KeyValue("st_street_car_starting_001")]
    KEY_GYM_JUMP,
    
    // steve end //
    // De begin //

    [KeyValue("de_home_sleep_001")]
    KEY_DE_HOME_SLEEP,
    [KeyValue("de_home_ukulele_001")]
    KEY_DE_HOME_UKULELE,
    [KeyValue("de_home_spray_001")]
    KEY_DE_HOME_SPRAY_PLANT,
    [KeyValue("de_home_tv_001")]
    KEY_DE_HOME_WATCHING_TV,
    [KeyValue("de_home_food_001")]
    KEY_DE_HOME_EAT_FOOD,
    [KeyValue("de_home_basketball_001")]
    KEY_DE_HOME_BASKET_BALL,

    [KeyValue("de_kitchen_soup_001")]
    KEY_DE_OFFICE_SOUP,
    [KeyValue("de_kitchen_soup_idle_001")]
    KEY_DE_OFFICE_SOUP_IDLE,
    [KeyValue("de_kitchen_blender_001")]
    KEY_DE_OFFICE_BLENDER,
    [KeyValue("de_kitchen_cook_001")]
    KEY_DE_OFFICE_COOK,
    [KeyValue("de_kitchen_cut_001")]
    KEY_DE_OFFICE_CUT,
    [KeyValue("de_kitchen_plating_001")]
    KEY_DE_OFFICE_PLATING,
    [KeyValue("de_kitchen_repair_001")]
    KEY_DE_OFFICE_REPAIR,

    /// <summary>
    /// Counting up from KEY_HOME_DOOR_OPEN = 6, KEY_DE_HOME_SLEEP is 38 and this member is 51. The
    /// last member, KEY_MA_OFFICE_SKETCH, is 62.
    /// </summary>
    [KeyValue("ma_home_makeup_001")]
    KEY_MA_HOME_MAKEUP,
    [KeyValue("ma_home_pedicure_001")]
    KEY_MA_HOME_PEDICURE,
    [KeyValue("ma_home_catplay_001")]
    KEY_MA_HOME_CAT_PLAY,
    [KeyValue("ma_home_yoga_001")]
    KEY_MA_HOME_YOGA,
    [KeyValue("ma_home_reading_001")]
    KEY_MA_HOME_BOOK,
    [KeyValue("ma_home_sleep_001")]
    KEY_MA_HOME_SLEEP,
    
    [KeyValue("ma_office_iron_001")]
    KEY_MA_OFFICE_IRON,
    [KeyValue("ma_office_basting_001")]
    KEY_MA_OFFICE_BASTING,
    [KeyValue("ma_office_mend_001")]
    KEY_MA_OFFICE_MEND,
    [KeyValue("ma_office_photographic_001")]
    KEY_MA_OFFICE_PHOTOGRAPHIC,
    [KeyValue("ma_office_scissoring_001")]
    KEY_MA_OFFICE_SCISSORING,
    [KeyValue("ma_office_sketch_001")]
    KEY_MA_OFFICE_SKETCH,
}

/// <summary>
/// NONE and NONE_ROOM are both 0, and the rooms count up from there: OFFICE_ROOM is 1, GYM_ROOM 2,
/// HOME_ROOM 3 and STREET_ROOM 4.
/// </summary>
public enum HOME_ROOM
{
    NONE,
    NONE_ROOM = NONE,   // 아직 방이 정해지지 않음 (SteveCharacter)
    OFFICE_ROOM,    // 오피스
    GYM_ROOM,       // 체육관
    HOME_ROOM,      // 우리의 집
    STREET_ROOM,    // 가로등
}

/// <summary>
/// Values are laid out as character block + room block + index. The character block is 100 for
/// Steve, 200 for Syneza and 300 for Marie. The room block is 11 for office, 21 for gym and 31 for
/// home. For example, HOME_SYNEZA_SLEEP = 31 + 200 + 1 = 232. Explicit starts keep each block
/// fixed, whatever order the members are declared in.
/// </summary>
public enum HOME_BT_TYPE
{
    /// <summary>
    /// NONE is 0 and the street members count up from it, from STREET_REINFORCE at 1 to
    /// STREET_FREERACE at 8. They carry no character block or room block.
    /// </summary>
    NONE,
    STREET_REINFORCE,   // 강화
    STREET_REFAIR,      // 수리
    STREET_CUSTOM_SKILL,      // 커스텀
    STREET_WORLDGRANDPRIX,      // wgp
    STREET_GAMECENTER,      // 게임센터
    STREET_BUY,      // 헬멧 (스킬 기어샵)
    STREET_RACE,      // 레이스
    STREET_FREERACE,      // 자유레이스

    GYM_UPBX = 21 + 100,        // UPBX
    GYM_BALX,       // BALX
    GYM_STERCH,       // STERCH
    GYM_RUNNING,        // RUNNING
    GYM_CYCLE,       // CYCLE
    GYM_LBEX,        // LBEX

    /// <summary>
    /// These three continue the gym run, so HOME_REINFORCE is 127, GYM_REINFORCE is 128 and
    /// OFFICE_REINFORCE is 129, not values in the home or office blocks. The gym run now ends one
    /// short of HOME_STEVE_MOVIE at 131. Two more members here would produce 131 a second time, and
    /// C# accepts duplicate enum values without error.
    /// </summary>
    HOME_REINFORCE,   // 강화
    GYM_REINFORCE,   // 강화
    OFFICE_REINFORCE,   // 강화

    HOME_STEVE_MOVIE = 31 + 100,   // 영화감상
    HOME_STEVE_GAME,    // 게임
    HOME_STEVE_RC,        // rc
    HOME_STEVE_DRONE,     // 드론
    HOME_STEVE_MUSIC,       // 음악감상
    HOME_STEVE_SLEEP,       // 수면

    /// <summary>
    /// Steve's office run is 111 to 116. Each run has ten values, for example 111 to 120, before it
    /// reaches the next room block.
    /// </summary>
    OFFICE_STEVE_DAILYTASK = 11 + 100,   // 출근
    OFFICE_STEVE_PHONETASK,      // 폰 업무
    OFFICE_STEVE_IDIEA,       // 아이디어
    OFFICE_STEVE_APPROVE,       // 결제
    OFFICE_STEVE_TELETASK,       // 전화회의
    OFFICE_STEVE_PAPERTASK,       // 보고서

    // syneza
    HOME_SYNEZA_TV = 31 + 200,      // TV
    HOME_SYNEZA_SLEEP,
    HOME_SYNEZA_FOOD,
    HOME_SYNEZA_BASKET_BALL,
    HOME_SYNEZA_UKULELE,
    HOME_SYNEZA_SPRAY_FLOWER,

    OFFICE_SYNEZA_REPAIR_KNIFE = 11 + 200,   // 수선
    OFFICE_SYNEZA_CUT,          // 조각
    OFFICE_SYNEZA_BLENDER,
    OFFICE_SYNEZA_SOUP,
    OFFICE_SYNEZA_COOK,
    OFFICE_SYNEZA_PLATING,

    // Marie
    HOME_MARIE_MAKEUP = 31 + 300,
    HOME_MARIE_PEDICURE,
    HOME_MARIE_CAT,
    HOME_MARIE_YOGA,
    HOME_MARIE_READING_BOOK,
    HOME_MARIE_SLEEP,      // 수면

    OFFICE_MARIE_DESIGN_SHOOT = 11 + 300,
    OFFICE_MARIE_DESIGN_ILLUSTRATION,
    OFFICE_MARIE_CLOTH_CUT,       // 디자인재단
    OFFICE_MARIE_BASTING,           // 가봉
    OFFICE_MARIE_IRONING,           // 아이롱
    OFFICE_MARIE_SEWING,            // 재봉
    /// <summary>
    /// This member continues Marie's office run, so its value is 317 despite the HOME_ prefix.
    /// </summary>
    HOME_WORK_IRON,
}

public enum GAMECENTER_TYPE
{
    NONE = 0,
    GAMECENTER_TRICK = 1,
    GAMECENTER_SLARUM = 2,
}

/// <summary>
/// The focus levels are 0, 1 and 2 in the order category, product type, product, and
/// FocusPos_Category is also default(FocusPos).
/// </summary>
public enum FocusPos
{
    FocusPos_Category = 0,
    FocusPos_ProductType = 1,
    FocusPos_Product = 2,
}

/// <summary>
/// GRAPH_POWER to GRAPH_TECHNIC are 1 to 3. RENDERQ_NONE (100) and RENDERQ (3500) sit in the same
/// enum, so a loop over Enum.GetValues that is meant for graph kinds meets them too.
/// </summary>
public enum GRAPH_INFO
{
    NONE = 0,
    GRAPH_POWER = 1,
    GRAPH_SPEED = 2,
    GRAPH_TECHNIC = 3,
    RENDERQ_NONE = 100,
    RENDERQ = 3500,
}

/// <summary>
/// Constant strings, one for each leaderboard or achievement, with a trailing comment that records
/// each entry's ID and display name. Const values are copied into calling code at compile time, so
/// a change here reaches other assemblies only once they are rebuilt. Declaration order carries no
/// meaning: the wgp numbers run from 1 to 28, but leaderboard_wgp_1 and leaderboard_wgp_2 come
/// last.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_wgp_9 = "<LEADERBOARD_WGP_9_ID>"; // ID "leaderboard_wgp_9", name "leaderboard_wgp_9"
    public const string leaderboard_wgp_10 = "<LEADERBOARD_WGP_10_ID>"; // ID "leaderboard_wgp_10", name "leaderboard_wgp_10"
    public const string leaderboard_wgp_3 = "<LEADERBOARD_WGP_3_ID>"; // ID "leaderboard_wgp_3", name "leaderboard_wgp_3"
    public const string leaderboard_wgp_4 = "<LEADERBOARD_WGP_4_ID>"; // ID "leaderboard_wgp_4", name "leaderboard_wgp_4"
    public const string leaderboard_wgp_5 = "<LEADERBOARD_WGP_5_ID>"; // ID "leaderboard_wgp_5", name "leaderboard_wgp_5"
    public const string leaderboard_wgp_6 = "<LEADERBOARD_WGP_6_ID>"; // ID "leaderboard_wgp_6", name "leaderboard_wgp_6"
    public const string leaderboard_wgp_7 = "<LEADERBOARD_WGP_7_ID>"; // ID "leaderboard_wgp_7", name "leaderboard_wgp_7"
    public const string leaderboard_wgp_8 = "<LEADERBOARD_WGP_8_ID>"; // ID "leaderboard_wgp_8", name "leaderboard_wgp_8"
    public const string leaderboard_wgp_11 = "<LEADERBOARD_WGP_11_ID>"; // ID "leaderboard_wgp_11", name "leaderboard_wgp_11"
    public const string leaderboard_wgp_12 = "<LEADERBOARD_WGP_12_ID>"; // ID "leaderboard_wgp_12", name "leaderboard_wgp_12"
    public const string leaderboard_wgp_13 = "<LEADERBOARD_WGP_13_ID>"; // ID "leaderboard_wgp_13", name "leaderboard_wgp_13"
    public const string leaderboard_wgp_14 = "<LEADERBOARD_WGP_14_ID>"; // ID "leaderboard_wgp_14", name "leaderboard_wgp_14"
    public const string leaderboard_wgp_15 = "<LEADERBOARD_WGP_15_ID>"; // ID "leaderboard_wgp_15", name "leaderboard_wgp_15"
    public const string leaderboard_wgp_16 = "<LEADERBOARD_WGP_16_ID>"; // ID "leaderboard_wgp_16", name "leaderboard_wgp_16"
    public const string leaderboard_wgp_17 = "<LEADERBOARD_WGP_17_ID>"; // ID "leaderboard_wgp_17", name "leaderboard_wgp_17"
    public const string leaderboard_wgp_18 = "<LEADERBOARD_WGP_18_ID>"; // ID "leaderboard_wgp_18", name "leaderboard_wgp_18"
    public const string leaderboard_wgp_19 = "<LEADERBOARD_WGP_19_ID>"; // ID "leaderboard_wgp_19", name "leaderboard_wgp_19"
    public const string leaderboard_wgp_22 = "<LEADERBOARD_WGP_22_ID>"; // ID "leaderboard_wgp_22", name "leaderboard_wgp_22"
    public const string leaderboard_wgp_20 = "<LEADERBOARD_WGP_20_ID>"; // ID "leaderboard_wgp_20", name "leaderboard_wgp_20"
    public const string leaderboard_wgp_21 = "<LEADERBOARD_WGP_21_ID>"; // ID "leaderboard_wgp_21", name "leaderboard_wgp_21"
    public const string leaderboard_wgp_23 = "<LEADERBOARD_WGP_23_ID>"; // ID "leaderboard_wgp_23", name "leaderboard_wgp_23"
    public const string leaderboard_wgp_24 = "<LEADERBOARD_WGP_24_ID>"; // ID "leaderboard_wgp_24", name "leaderboard_wgp_24"
    public const string leaderboard_wgp_25 = "<LEADERBOARD_WGP_25_ID>"; // ID "leaderboard_wgp_25", name "leaderboard_wgp_25"
    public const string leaderboard_wgp_26 = "<LEADERBOARD_WGP_26_ID>"; // ID "leaderboard_wgp_26", name "leaderboard_wgp_26"
    public const string leaderboard_wgp_27 = "<LEADERBOARD_WGP_27_ID>"; // ID "leaderboard_wgp_27", name "leaderboard_wgp_27"
    public const string leaderboard_wgp_28 = "<LEADERBOARD_WGP_28_ID>"; // ID "leaderboard_wgp_28", name "leaderboard_wgp_28"
    public const string leaderboard_wgp_1 = "<LEADERBOARD_WGP_1_ID>"; // ID "leaderboard_wgp_1", name "leaderboard_wgp_1"
    public const string leaderboard_wgp_2 = "<LEADERBOARD_WGP_2_ID>"; // ID "leaderboard_wgp_2", name "leaderboard_wgp_2"
    public const string achievement_achieved_1st_place_in_the_race_100_times = "<ACHIEVEMENT_1ST_PLACE_100_ID>"; // ID "achievement_achieved_1st_place_in_the_race_100_times", name "실력을 인정받은 플레이어!"
    public const string achievement_3_costume_sets_acquired = "<ACHIEVEMENT_3_COSTUME_SETS_ID>"; // ID "achievement_3_costume_sets_acquired", name "이 정도면 핫탑스피드 모험가!"
    public const string achievement_acquired_10_skills = "<ACHIEVEMENT_10_SKILLS_ID>"; // ID "achievement_acquired_10_skills", name "모험가의 첫걸음!"
    public const string achievement_800_gym_actions_completed = "<ACHIEVEMENT_800_GYM_ID>"; // ID "achievement_800_gym_actions_completed", name "닥터 제로투의 옵티멀 트레이닝!"
    public const string achievement_30_diamond_boxes_acquired = "<ACHIEVEMENT_30_DIAMOND_BOXES_ID>"; // ID "achievement_30_diamond_boxes_acquired", name "다이아몬드 헌터"
    public const string achievement_800_office_actions_completed = "<ACHIEVEMENT_800_OFFICE_ID>"; // ID "achievement_800_office_actions_completed", name "오늘 하루도 최선을 다한 직장인!"
    public const string achievement_5000000_gold_acquired = "<ACHIEVEMENT_5000000_GOLD_ID>"; // ID "achievement_5000000_gold_acquired", name "500만 골드 획득"
    public const string achievement_800_home_actions_completed = "<ACHIEVEMENT_800_HOME_ID>"; // ID "achievement_800_home_actions_completed", name "오늘은 아무것도 하고 싶지 않은 날"
    public const string achievement_obtained_28_wgp_trophy = "<ACHIEVEMENT_28_WGP_TROPHY_ID>"; // ID "achievement_obtained_28_wgp_trophy", name "월드 그랑프리 참가!"
}

/// <summary>
/// PLAY is 0, so a field left at its default starts in PLAY, not PLAY_PAUSE.
/// </summary>
public enum HOME_PLAY_PHASE
{
    PLAY,
    PLAY_PAUSE
}


/// <summary>
/// Members 0 to 5 carry the same numbers and KeyValue strings as in KEY_ANIM_LIST, but
/// KEY_GYM_TRAMPOLIN is 6 here and 14 there. Only its KeyValue string, gym_trampolin_001, matches
/// between the two enums, so converting through int keeps the meaning only for 0 to 5.
/// </summary>
public enum KEY_ACTIVE_AI_SITUATION
{
    [KeyValue("None")]
    NONE = 0,
    [KeyValue("Default")]
    KEY_DFAULT = 1,
    [KeyValue("Idle")]
    KEY_IDLE = 2,
    [KeyValue("Select")]
    KEY_SELECT = 3,
    [KeyValue("Play")]
    KEY_PLAY = 4,
    [KeyValue("Move")]
    KEY_MOVE = 5,
    [KeyValue("gym_trampolin_001")]
    KEY_GYM_TRAMPOLIN,
}


/// <summary>
/// NONE is 0 and is the default, ITEM is 1 and ENCHANT is 2.
/// </summary>
public enum ITEM_TAB
{
    NONE,
    ITEM,
    ENCHANT,
}

/// <summary>
/// Internal, so it can be implemented and called only inside this assembly. Callers pass an
/// ELANGUAGE value, where NONE is 0.
/// </summary>
internal interface ILocalization
{
    void Refresh_LocalText(ELANGUAGE language);
}

/// <summary>
/// 현금사용로그
/// </summary>
[Serializable]
public struct CashLogData
{
    /// <summary>
    /// 자동로그UID
    /// </summary>
    public int cashLogUID;
    /// <summary>
    /// 현금총량
    /// </summary>
    public int cashAmount;
    /// <summary>
    /// 현금로그타입
    /// </summary>
    public UseLogType cashLog;
    /// <summary>
    /// 플레이시간
    /// </summary>
    public int playTime;
}

/// <summary>
/// 경험치사용로그
/// </summary>
[Serializable]
public struct ExpLogData
{
    /// <summary>
    /// 자동로그UID
    /// </summary>
    public int expLogUID;
    /// <summary>
    /// 경험치총량
    /// </summary>
    public int expAmount;
    /// <summary>
    /// 플레이시간
    /// </summary>
    public int playTime;
}

/// <summary>
/// 골드사용로그
/// </summary>
[Serializable]
public struct GoldLogData
{
    /// <summary>
    /// 자동로그UID
    /// </summary>
    public int goldLogUID;
    /// <summary>
    /// 골드총량
    /// </summary>
    public int goldAmount;
    /// <summary>
    /// 골드로그타입
    /// </summary>
    public UseLogType goldLog;
    /// <summary>
    /// 플레이시간
    /// </summary>
    public int playTime;
}

/// <summary>
/// 체력포인트사용로그
/// </summary>
[Serializable]
public struct HealthPointLogData
{
    /// <summary>
    /// 자동로그UID
    /// </summary>
    public int healthPointLogUID;
    /// <summary>
    /// 체력포인트 총량
    /// </summary>
    public int healthPointAmount;
    /// <summary>
    /// 체력포인트타입
    /// </summary>
    public UseLogType healthPointLogType;
    /// <summary>
    /// 플레이시간
    /// </summary>
    public int playTime;
}

public interface IReciver
{
    void Set_ValueChange(float value);
}
public interface IRespawn
{
    void Progress_Respawn();
}
/// <summary>
/// Process receives the MenuStack from its caller as a parameter.
/// </summary>
public interface IScreen
{
    void Process(MenuStack stack);
}

/// <summary>
/// A value type, so each assignment or argument pass gives an independent copy, and
/// default(EnchantAttributeInfo) has both fields at 0.
/// </summary>
public struct EnchantAttributeInfo
{
    /// <summary>
    /// Pairs an item index with the count in iItemCount. Neither field has a range check here, so
    /// zero or negative values pass through unchanged.
    /// </summary>
    public int iItemIdx;
    public int iItemCount;
};
