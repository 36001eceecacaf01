/*
 * Declares five enums whose members each carry a string through the KeyValue attribute, so code
 * can name something by a typed member and read the attribute's string when it needs the name.
 * KEY_LIST holds key strings and object names, KEY_METHOD_LIST holds method names, KEY_OBJECT_LIST
 * holds resource paths, KEY_POSITION_LIST holds position names and KEY_SCENE_LIST holds scene
 * names. The enums share no state and need no call order. Numbers follow C# rules: a member
 * without an explicit value takes the previous value plus one. Four of the five start at 0 with a
 * None or Default member, which is also what an unassigned field of that type holds.
 */
using UnityEngine;

namespace My.ValueConst
{
	// アトリビュートによる文字列Enumの定義。
	public enum KEY_LIST
	{
		/// <summary>
		/// NONE is 0 and every later member takes the previous value plus one, so KEY_CASH is 1 and
		/// KEY_NAME_MA_SKETCHBOOK, the last, is 115. Inserting a member anywhere shifts every
		/// number after it. That changes any value stored or compared as an integer rather than by
		/// name, so appending at the end keeps existing numbers stable.
		/// </summary>
		[KeyValue("None")] NONE = 0,
		[KeyValue("key_cash")] KEY_CASH,
		[KeyValue("key_exp")] KEY_EXP,
		[KeyValue("key_trickpoint")] KEY_TRICKPOINT,
		[KeyValue("key_sec")] KEY_SEC,
		[KeyValue("key_driverkim")] KEY_DRIVERKIM,
		[KeyValue("key_mrsteel")] KEY_MRSTEEL,
		[KeyValue("key_missyou")] KEY_MISSYOU,
		/// <summary>
		/// The strings are written separately from the member names. The attribute string is what
		/// reaches code that reads KeyValue, so renaming a member leaves its string unchanged, and
		/// changing a string does not touch the member.
		/// </summary>
		[KeyValue("key_speed")] KEY_SPEED,
		[KeyValue("key_durability")] KEY_DURABILITY,
		[KeyValue("key_maxspeed")] KEY_MAXSPEED,
		[KeyValue("key_jump")] KEY_JUMP,
		[KeyValue("key_control")] KEY_CONTROL,
		[KeyValue("key_strength")] KEY_STRENGTH,
		[KeyValue("key_agility")] KEY_AGILITY,
		[KeyValue("key_dexterity")] KEY_DEXTERITY,
		[KeyValue("key_trick")] KEY_TRICK,
		[KeyValue("key_mapsantorini")] KEY_MAPSANTORINI,
		[KeyValue("key_bike")] KEY_BIKE,
		[KeyValue("key_bikeframe")] KEY_BIKEFRAME,
		[KeyValue("key_bikesus")] KEY_BIKESUS,
		[KeyValue("key_bikegear")] KEY_BIKEGEAR,
		[KeyValue("key_bikefront")] KEY_BIKEFRONT,
		[KeyValue("key_bikerear")] KEY_BIKEREAR,
		[KeyValue("key_costume")] KEY_COSTUME,
        [KeyValue("key_helmet")] KEY_HELMET,
        [KeyValue("key_jersey")] KEY_JERSEY,
        [KeyValue("key_pants")] KEY_PANTS,
        [KeyValue("key_shoes")] KEY_SHOES,
        [KeyValue("key_gloves")] KEY_GLOVES,
        [KeyValue("key_dkw_1cs")] KEY_DKW_1CS,
		[KeyValue("key_dkw_2oss")] KEY_DKW_2OSS,
		[KeyValue("key_dkt_1bp")] KEY_DKT_1DP,
		[KeyValue("key_dkt_2rm")] KEY_DKT_2RM,
		[KeyValue("key_mrwork")] KEY_MRWORK,
		[KeyValue("key_mrtraining")] KEY_MRTRAINING,
		[KeyValue("key_youwork")] KEY_YOUWORK,
		[KeyValue("key_youtraining")] KEY_YOUTRAINING,
		[KeyValue("key_text")] KEY_TEXT,
		/// <summary>
		/// "Mouse X" is the name of Unity's default horizontal mouse axis in the Input Manager, so
		/// this string must match an axis defined there. It sits at value 39.
		/// </summary>
		[KeyValue("Mouse X")] KEY_MOUSE_X,
		/// <summary>
		/// From here the strings change from the lowercase key_ style to names of characters,
		/// doors, menu groups and titles. C# string equality is case-sensitive, so each must match
		/// its target name exactly, casing and underscores included.
		/// </summary>
		[KeyValue("character_kim")] KEY_SELECT_KIM,
		[KeyValue("character_kang")] KEY_SELECT_KANG,
		[KeyValue("character_you")] KEY_SELECT_YOU,
		[KeyValue("Home_Base")] KEY_HOME_BASE,
		[KeyValue("home_door")] KEY_HOME_DOOR,
		[KeyValue("street_door")] KEY_STREET_DOOR,
		[KeyValue("gym_door")] KEY_GYM_DOOR,
		[KeyValue("office_door")] KEY_OFFICE_DOOR,
		[KeyValue("BtGroopBG")] KEY_HOME_MENU_GROOP,
		/// <summary>
		/// The twelve menu-group strings follow a Name_PlaceBTGroop pattern for three characters
		/// and four places (Home, Street, Office, Gym). The order of places differs per character,
		/// which affects only the enum numbers, not the strings.
		/// </summary>
		[KeyValue("Steve_StreetBTGroop")] KEY_MENU_STEVE_STREET,
		[KeyValue("Steve_HomeBTGroop")] KEY_MENU_STEVE_HOME,
		[KeyValue("Steve_OfficeBTGroop")] KEY_MENU_STEVE_OFFICE,
		[KeyValue("Steve_GymBTGroop")] KEY_MENU_STEVE_GYM,
		[KeyValue("Syneza_HomeBTGroop")] KEY_MENU_SYNEZA_HOME,
		[KeyValue("Syneza_StreetBTGroop")] KEY_MENU_SYNEZA_STREET,
		[KeyValue("Syneza_GymBTGroop")] KEY_MENU_SYNEZA_GYM,
		[KeyValue("Syneza_OfficeBTGroop")] KEY_MENU_SYNEZA_OFFICE,
		[KeyValue("Marie_HomeBTGroop")] KEY_MENU_MARIE_HOME,
		[KeyValue("Marie_StreetBTGroop")] KEY_MENU_MARIE_STREET,
		[KeyValue("Marie_GymBTGroop")] KEY_MENU_MARIE_GYM,
		[KeyValue("Marie_OfficeBTGroop")] KEY_MENU_MARIE_OFFICE,
		[KeyValue("Home_Title")] KEY_HOME_TITLE,
		[KeyValue("Street_Title")] KEY_STREET_TITLE,
		[KeyValue("Office_Title")] KEY_OFFICE_TITLE,
		[KeyValue("Gym_Title")] KEY_GYM_TITLE,
		/// <summary>
		/// These three strings end in _setup like the prefab file names in KEY_OBJECT_LIST, but
		/// they are bare names with no folder part.
		/// </summary>
		[KeyValue("st_street_car_001_setup")] KEY_STREET_CAR,
		[KeyValue("lee_01_001_setup")] KEY_LEE_STREET_CAR,
		[KeyValue("npc06_01_a_001_setup")] KEY_STREET_DOG,
		/// <summary>
		/// The tag strings use their own short forms (steave, dvito, mari) that differ from the
		/// member names. When tracing what they match, search for the string rather than the member
		/// name.
		/// </summary>
		[KeyValue("Schr_set_name_img_steave")] KEY_SELECT_NAME_STEVE_TAG,
		[KeyValue("Schr_set_name_img_dvito")] KEY_SELECT_NAME_SYNEZA_TAG,
		[KeyValue("Schr_set_name_img_mari")] KEY_SELECT_NAME_MARIE_TAG,
		/// <summary>
		/// From here to the end, the strings are short object names without the folder and _setup
		/// parts used in KEY_OBJECT_LIST. KEY_NAME_PSCONTROLER is 71, and each following line adds
		/// one.
		/// </summary>
		[KeyValue("pscontroler")] KEY_NAME_PSCONTROLER,
		[KeyValue("remocon")] KEY_NAME_REMOCON,
		[KeyValue("snack")] KEY_NAME_SNACK,
		[KeyValue("chair")] KEY_NAME_CHAIR,
		[KeyValue("rc")] KEY_NAME_RC,
		[KeyValue("vrcontroler")] KEY_NAME_VRCONTROLER,
		[KeyValue("headphone")] KEY_NAME_HEADPHONE,
		[KeyValue("drone")] KEY_NAME_DRONE,
		[KeyValue("iron")] KEY_NAME_IRON,
		[KeyValue("book")]KEY_NAME_BOOK,
		[KeyValue("ukulele")]KEY_NAME_UKULELE,
		[KeyValue("blender")]KEY_NAME_BLENDER,
		[KeyValue("ladle")]KEY_NAME_LADLE,
		[KeyValue("soup")]KEY_NAME_SOUP,
		[KeyValue("cycle")]KEY_NAME_CYCLE,
		[KeyValue("legPress")]KEY_NAME_LEGPRESS,
		[KeyValue("trampoline")]KEY_NAME_TRAMPOLINE,
		[KeyValue("benchPress")]KEY_NAME_BENCHPRESS,
		[KeyValue("CellPhone")]KEY_NAME_CELLPHONE,
		[KeyValue("OfficeChair")]KEY_NAME_OFFICECHAIR,
		[KeyValue("OfficePen")]KEY_NAME_OFFICEPEN,
		[KeyValue("OfficeGrayFile")]KEY_NAME_OFFICEGRAYFILE,
		[KeyValue("OfficeYellowFile")]KEY_NAME_OFFICEYELLOWFILE,
		[KeyValue("OfficeGolfBall")]KEY_NAME_OFFICEGOLFBALL,
		[KeyValue("OfficeGolfClub")]KEY_NAME_OFFICEGOLFCLUB,
		[KeyValue("TogoBox")]KEY_NAME_TOGOBOX,
        [KeyValue("Spray")]KEY_NAME_SPRAY,
        [KeyValue("BasketBall")]KEY_NAME_BASKET_BALL,
        [KeyValue("BasketBallStand")]KEY_NAME_BASKET_BALL_STAND,
		[KeyValue("Carrot")]KEY_NAME_CARROT,
		[KeyValue("Frypan")]KEY_NAME_FRYPAN,
		[KeyValue("Knife")]KEY_NAME_KNIFE,
		[KeyValue("Source")]KEY_NAME_SOURCE,
        [KeyValue("WhetStone")]KEY_NAME_WHETSTONE,
		[KeyValue("LibStick")]KEY_NAME_LIBSTICK,
		[KeyValue("Pedicure")]KEY_NAME_PEDICURE,
		[KeyValue("CatToy")]KEY_NAME_CATTOY,
		[KeyValue("Cat")]KEY_NAME_CAT,
		[KeyValue("Camera")]KEY_NAME_CAMERA,
		/// <summary>
		/// MarieOfficeChair is a separate string from OfficeChair at KEY_NAME_OFFICECHAIR, so the
		/// two chairs have distinct names.
		/// </summary>
		[KeyValue("MarieOfficeChair")] KEY_NAME_MA_OFFICE_CHAIR,
		[KeyValue("Fabric")] KEY_NAME_MA_FABRIC,
		[KeyValue("Mannequin")] KEY_NAME_MA_MANNEQUIN,
		[KeyValue("Pincushion")] KEY_NAME_MA_PINCUSHION,
		[KeyValue("SewingMachine")] KEY_NAME_MA_SEWINGMACHINE,
		[KeyValue("SketchBook")] KEY_NAME_MA_SKETCHBOOK,
	}
	// メソッド呼び出しで使用する文字列群
	public enum KEY_METHOD_LIST
	{
		/// <summary>
		/// KEY_FADE_OUT is 0, so a field of this type left unassigned reads as FadeOut rather than
		/// a neutral value. Each string must match the called method's name exactly, case included,
		/// because a call by name is only resolved at run time.
		/// </summary>
		[KeyValue("FadeOut")] KEY_FADE_OUT = 0,
		[KeyValue("FadeIn")] KEY_FADE_IN,
		[KeyValue("LoadNextScene")] KEY_LOAD_NEXT_SCENE,
	}
	// リソースロードで使用される文字列群
	public enum KEY_OBJECT_LIST
	{
		/// <summary>
		/// Every member here has an explicit number from 0 to 61, so adding one in the middle does
		/// not shift the others. A new member needs its own unused number: C# accepts two members
		/// with the same value without any error, and both names would then compare equal.
		/// </summary>
		[KeyValue("None")] NONE = 0,
        //プレファブキャラクターパス
        [KeyValue("Prefabs/Home/Home_Steve_Setup")] KEY_HOME_STEVE_SETUP = 1,
		/// <summary>
		/// The paths are relative and carry no file extension, which is the form Unity's
		/// Resources.Load takes for an asset under a Resources folder.
		/// </summary>
		[KeyValue("Prefabs/Home/Home_Syneza_Setup")] KEY_HOME_SYNEZA_SETUP = 2,
		[KeyValue("Prefabs/Home/Home_Marie_Setup")] KEY_HOME_MARIE_SETUP = 3,
        /// <summary>
        /// The two UI button prefabs live in Prefabs/UI. Every other entry except the materials one
        /// sits in Prefabs/Home.
        /// </summary>
        [KeyValue("Prefabs/UI/Prefab_HomeMenuBT")] KEY_UI_HOMEMENU_BT = 4,
		[KeyValue("Prefabs/UI/Prefab_TaskMenuBT")] KEY_UI_TASK_BT = 5,
		/// <summary>
		/// This entry ends in a slash and names a folder rather than a single asset, so joining an
		/// asset name onto it needs no extra separator.
		/// </summary>
		[KeyValue("FBXModels/AllModel/Materials/")] KEY_HOME_MATERIALS = 6,
		/// <summary>
		/// The st_, de_ and ma_ file prefixes line up with the ST, DE and MA member groups. The
		/// next word of the file name (home, gym, office, kitchen) is the place, and it does not
		/// always match the HOME or OFFICE word in the member. For example, KEY_HOME_ST_CYCLE (15)
		/// loads st_gym_cycle_001_setup.
		/// </summary>
		[KeyValue("Prefabs/Home/st_home_pscontroler_001_setup")]KEY_HOME_ST_PSCONTROLER = 7,
		[KeyValue("Prefabs/Home/st_home_remocon_001_setup")]KEY_HOME_ST_REMOCON = 8,
		[KeyValue("Prefabs/Home/st_home_snackpack_001_setup")]KEY_HOME_ST_SNACKPACK = 9,
		[KeyValue("Prefabs/Home/st_home_chair_001_setup")]KEY_HOME_ST_CHAIR = 10,
		[KeyValue("Prefabs/Home/st_home_rc_001_setup")]KEY_HOME_ST_RC = 11,
		[KeyValue("Prefabs/Home/st_home_vrcontroler_001_setup")]KEY_HOME_ST_VRCONTROLER = 12,
		[KeyValue("Prefabs/Home/st_home_headphone_001_setup")]KEY_HOME_ST_HEADPHONE = 13,
		[KeyValue("Prefabs/Home/st_home_drone_001_setup")]KEY_HOME_ST_DRONE = 14,
		[KeyValue("Prefabs/Home/st_gym_cycle_001_setup")]KEY_HOME_ST_CYCLE = 15,
		[KeyValue("Prefabs/Home/st_gym_legpress_001_setup")]KEY_HOME_ST_LEGPRESS = 16,
		[KeyValue("Prefabs/Home/st_gym_trampolin_001_setup")]KEY_HOME_ST_TRAMPOLINE = 17,
		[KeyValue("Prefabs/Home/st_gym_benchpress_001_setup")]KEY_HOME_ST_BENCHPRESS = 18,
		[KeyValue("Prefabs/Home/st_office_cellphone_001_setup")]KEY_OFFICE_ST_CELLPHONE = 19,
		[KeyValue("Prefabs/Home/st_office_chair_001_setup")]KEY_OFFICE_ST_CHAIR = 20,
		[KeyValue("Prefabs/Home/st_office_pen_001_setup")]KEY_OFFICE_ST_PEN = 21,
		[KeyValue("Prefabs/Home/st_office_grayfile_001_setup")]KEY_OFFICE_ST_GRAYFILE = 22,
		[KeyValue("Prefabs/Home/st_office_yellowfile_001_setup")]KEY_OFFICE_ST_YELLOWFILE = 23,
		[KeyValue("Prefabs/Home/st_office_golfball_001_setup")]KEY_OFFICE_ST_GOLFBALL = 24,
		[KeyValue("Prefabs/Home/st_office_golfclub_001_setup")]KEY_OFFICE_ST_GOLFCLUB = 25,
		[KeyValue("Prefabs/Home/de_home_ukulele_001_setup")]KEY_HOME_DE_UKULELE = 26,
		[KeyValue("Prefabs/Home/de_kitchen_blender_001_setup")]KEY_KITCHEN_DE_BLENDER = 27,
		[KeyValue("Prefabs/Home/de_kitchen_ladle_001_setup")]KEY_KITCHEN_DE_LADLE = 28,
		[KeyValue("Prefabs/Home/de_kitchen_soup_001_setup")]KEY_KITCHEN_DE_SOUP = 29,
		[KeyValue("Prefabs/Home/de_kitchen_carrot_001_setup")]KEY_KITCHEN_DE_CARROT = 30,
		[KeyValue("Prefabs/Home/de_kitchen_knife_001_setup")]KEY_KITCHEN_DE_KNIFE = 31,
		[KeyValue("Prefabs/Home/de_kitchen_whetstone_001_setup")]KEY_KITCHEN_DE_WHETSTONE = 32,
		[KeyValue("Prefabs/Home/de_kitchen_frypan_001_setup")]KEY_KITCHEN_DE_FRAYPAN = 33,
		[KeyValue("Prefabs/Home/de_kitchen_source_001_setup")]KEY_KITCHEN_DE_SOURCE = 34,
		[KeyValue("Prefabs/Home/de_gym_cycle_001_setup")]KEY_HOME_DE_CYCLE = 35,
		[KeyValue("Prefabs/Home/de_gym_legpress_001_setup")]KEY_HOME_DE_LEGPRESS = 36,
		[KeyValue("Prefabs/Home/de_gym_trampolin_001_setup")]KEY_HOME_DE_TRAMPOLINE = 37,
		[KeyValue("Prefabs/Home/de_gym_benchpress_001_setup")]KEY_HOME_DE_BENCHPRESS = 38,
		[KeyValue("Prefabs/Home/de_home_togobox_001_setup")]KEY_HOME_DE_TOGOBOX = 39,
		[KeyValue("Prefabs/Home/de_home_spray_001_setup")]KEY_HOME_DE_SPRAY = 40,
		[KeyValue("Prefabs/Home/de_home_remocon_001_setup")]KEY_HOME_DE_REMOCON = 41,
        [KeyValue("Prefabs/Home/de_home_basketball_001_setup")]KEY_HOME_DE_BASKET_BALL = 42,
        [KeyValue("Prefabs/Home/de_home_basketballstand_001_setup")]KEY_HOME_DE_BASKET_BALL_STAND = 43,
        /// <summary>
        /// KEY_OFFICE_MA_IRON (44) opens the ma_ group. Members 45 to 61 all use the KEY_HOME_MA_
        /// prefix, even where the path names office or gym.
        /// </summary>
        [KeyValue("Prefabs/Home/ma_office_iron_001_setup")]KEY_OFFICE_MA_IRON = 44,
		[KeyValue("Prefabs/Home/ma_home_chair_001_setup")]KEY_HOME_MA_CHAIR = 45,
		[KeyValue("Prefabs/Home/ma_home_book_001_setup")]KEY_HOME_MA_BOOK = 46,
		[KeyValue("Prefabs/Home/ma_home_lipstick_001_setup")]KEY_HOME_MA_LIBSTICK = 47,
		[KeyValue("Prefabs/Home/ma_home_cat_001_setup")]KEY_HOME_MA_CAT = 48,
		[KeyValue("Prefabs/Home/ma_home_pedicure_001_setup")]KEY_HOME_MA_PEDICURE = 49,
		[KeyValue("Prefabs/Home/ma_home_cattoy_001_setup")]KEY_HOME_MA_CATTOY = 50,
		[KeyValue("Prefabs/Home/ma_office_camera_001_setup")]KEY_HOME_MA_CAMERA = 51,
		[KeyValue("Prefabs/Home/ma_office_chair_001_setup")] KEY_HOME_MA_OFFICE_CHAIR = 52,
		[KeyValue("Prefabs/Home/ma_office_fabric_001_setup")]KEY_HOME_MA_OFFICE_FABRIC = 53,
		[KeyValue("Prefabs/Home/ma_office_mannequin_001_setup")]KEY_HOME_MA_OFFICE_MANNEQUIN = 54,
		[KeyValue("Prefabs/Home/ma_office_pincushion_001_setup")]KEY_HOME_MA_OFFICE_PINCUSHION = 55,
		[KeyValue("Prefabs/Home/ma_office_sewingmachine_001_setup")]KEY_HOME_MA_OFFICE_SEWINGMACHINE = 56,
		[KeyValue("Prefabs/Home/ma_office_sketchbook_001_setup")]KEY_HOME_MA_OFFICE_SKETCHBOOK = 57,
		[KeyValue("Prefabs/Home/ma_gym_cycle_001_setup")]KEY_HOME_MA_CYCLE = 58,
		[KeyValue("Prefabs/Home/ma_gym_legpress_001_setup")]KEY_HOME_MA_LEGPRESS = 59,
		[KeyValue("Prefabs/Home/ma_gym_trampolin_001_setup")]KEY_HOME_MA_TRAMPOLINE = 60,
		[KeyValue("Prefabs/Home/ma_gym_benchpress_001_setup")]KEY_HOME_MA_BENCHPRESS = 61,
	}
	// 場所の名前
	public enum KEY_POSITION_LIST
	{
		/// <summary>
		/// KEY_POS_DEFAULT is 0 and the rest count up by one in declaration order, so inserting a
		/// member shifts all later numbers. KEY_POS_STREET_START is 1 and KEY_POS_OFFICE_PHOTO, the
		/// last, is 85.
		/// </summary>
		[KeyValue("Pos_Default")] KEY_POS_DEFAULT = 0,
		// スタート時の場所
		[KeyValue("Pos_StreetStart")] KEY_POS_STREET_START,
		[KeyValue("Pos_GymStart")] KEY_POS_GYM_START,
		[KeyValue("Pos_OfficeStart")] KEY_POS_OFFICE_START,
		[KeyValue("Pos_HomeStart")] KEY_POS_HOME_START,
		// ジムで使うキーワード
		[KeyValue("Pos_GymMoveRunning")]KEY_POS_GYM_MOVE_RUNNING,
		/// <summary>
		/// Most activities come as a pair: a Move position and the activity position itself, such
		/// as Pos_GymMoveRunning and Pos_GymRunning. The order within a pair varies (cycle puts the
		/// activity first), so match pairs by name, not by adjacent numbers.
		/// </summary>
		[KeyValue("Pos_GymRunning")] KEY_POS_GYM_RUNNING,
		[KeyValue("Pos_GymMoveStretch")]KEY_POS_GYM_MOVE_STRETCH,
		[KeyValue("Pos_GymStretch")] KEY_POS_GYM_STRETCH,
		[KeyValue("Pos_GymCycle")] KEY_POS_GYM_CYCLE,
		[KeyValue("Pos_GymMoveCycle")] KEY_POS_GYM_MOVE_CYCLE,
		[KeyValue("Pos_GymLegPress")] KEY_POS_GYM_LEGPRESS,
		[KeyValue("Pos_GymMoveLegPress")] KEY_POS_GYM_MOVE_LEGPRESS,
		[KeyValue("Pos_GymTrampoline")] KEY_POS_GYM_TRAMPOLINE,
		[KeyValue("Pos_GymMoveTrampoline")] KEY_POS_GYM_MOVE_TRAMPOLINE,
		[KeyValue("Pos_GymBenchPress")] KEY_POS_GYM_BENCHPRESS,
		[KeyValue("Pos_GymMoveBenchPress")] KEY_POS_GYM_MOVE_BENCHPRESS,
		/// <summary>
		/// Pos_GymSub, like Pos_OfficeSub further down, has no Move in its string even though the
		/// member name has MOVE. The string is what any lookup uses.
		/// </summary>
		[KeyValue("Pos_GymSub")] KEY_POS_GYM_MOVE_SUB,
		// ストリートで使うキーワード
		[KeyValue("Pos_StreetMoveCar")]KEY_POS_STREET_MOVE_CAR,
		[KeyValue("Pos_StreetMoveShop")] KEY_POS_STREET_MOVE_SHOP,
		[KeyValue("Pos_StreetMoveGameCenter")] KEY_POS_STREET_MOVE_GAMECENTER,
		[KeyValue("Pos_StreetMoveReinforce")] KEY_POS_STREET_MOVE_REINFOCE,
		// ホームで使うキーワード
		[KeyValue("Pos_HomeMovie")]KEY_POS_HOME_MOVIE,
		[KeyValue("Pos_HomeSleep")] KEY_POS_HOME_SLEEP,
		[KeyValue("Pos_HomeRC")]KEY_POS_HOME_RC,
		[KeyValue("Pos_HomeDrone")]KEY_POS_HOME_DRONE,
		[KeyValue("Pos_HomeGame")] KEY_POS_HOME_GAME,
		[KeyValue("Pos_HomeMusic")] KEY_POS_HOME_MUSIC,
		[KeyValue("Pos_HomeMoveSofa")]KEY_POS_HOME_MOVE_SOFA,
		[KeyValue("Pos_HomeMoveChaire")] KEY_POS_HOME_MOVE_CHAIRE,
		[KeyValue("Pos_HomeMoveBed")] KEY_POS_HOME_MOVE_BED,
		[KeyValue("Pos_HomeMoveSub")] KEY_POS_HOME_MOVE_SUB,
		// オフィスで使うキーワード
		[KeyValue("Pos_OfficeMoveTable")] KEY_POS_OFFICE_MOVE_TABLE,
		[KeyValue("Pos_OfficeMeeting")] KEY_POS_OFFICE_MEETING,
		[KeyValue("Pos_OfficeMoveDesk")] KEY_POS_OFFICE_MOVE_DESK,
		[KeyValue("Pos_OfficeNodtebook")] KEY_POS_OFFICE_NOTEBOOK,
		[KeyValue("Pos_OfficeSub")] KEY_POS_OFFICE_MOVE_SUB,
		[KeyValue("Pos_OfficeCellPhone")] KEY_POS_OFFICE_CELLPHONE,
		[KeyValue("Pos_OfficeMoveCellPhone")] KEY_POS_OFFICE_MOVE_CELLPHONE,
		[KeyValue("Pos_OfficeReview")] KEY_POS_OFFICE_REVIEW,
		[KeyValue("Pos_OfficeMoveReview")] KEY_POS_OFFICE_MOVE_REVIEW,
		[KeyValue("Pos_OfficeGolf")] KEY_POS_OFFICE_GOLF,
		[KeyValue("Pos_OfficeMoveGolf")] KEY_POS_OFFICE_MOVE_GOLF,
		/// <summary>
		/// These two DE sub-move positions sit in the office block even though one names Home. They
		/// take the values 43 and 44.
		/// </summary>
		[KeyValue("Pos_HomeSubMove_DE")] KEY_POS_HOME_DE_SUB_MOVE,
		[KeyValue("Pos_OfficeSubMove_DE")] KEY_POS_OFFICE_DE_SUB_MOVE,
		// キッチンで使うキーワード
		[KeyValue("Pos_OfficeMoveBlender")] KEY_POS_OFFICE_MOVE_BLENDER, 
		/// <summary>
		/// The kitchen block keeps the Pos_Office prefix in both strings and members. It runs from
		/// 45 for KEY_POS_OFFICE_MOVE_BLENDER to 54 for KEY_POS_OFFICE_MOVE_PLATING.
		/// </summary>
		[KeyValue("Pos_OfficeBlener")]		KEY_POS_OFFICE_BLENDER,
		[KeyValue("Pos_OfficeMoveSoup")]	KEY_POS_OFFICE_MOVE_SOUP,
		[KeyValue("Pos_OfficeSoup")]		KEY_POS_OFFICE_SOUP,
		[KeyValue("Pos_OfficeCook")]		KEY_POS_OFFICE_COOK,
		[KeyValue("Pos_OfficeMoveCook")]	KEY_POS_OFFICE_MOVE_COOK,
		[KeyValue("Pos_OfficeCut")]			KEY_POS_OFFICE_CUT,
		[KeyValue("Pos_OfficeMoveCut")]		KEY_POS_OFFICE_MOVE_CUT, 
		[KeyValue("Pos_OfficePlating")]		KEY_POS_OFFICE_PLATING,
		[KeyValue("Pos_OfficeMovePlating")] KEY_POS_OFFICE_MOVE_PLATING,
		// 今度はおうちで使うキーワード
		[KeyValue("Pos_HomeMoveUkulele")]	KEY_POS_HOME_MOVE_UKULELE,
		[KeyValue("Pos_HomeUkulele")]		KEY_POS_HOME_UKULELE,
		[KeyValue("Pos_HomeMoveEatFood")]	KEY_POS_HOME_DE_MOVE_EAT_FOOD, 
		[KeyValue("Pos_HomeEatFood")]		KEY_POS_HOME_DE_EAT_FOOD,
		[KeyValue("Pos_HomeMoveFlower")]	KEY_POS_HOME_DE_MOVE_FLOWER,
		[KeyValue("Pos_HomeFlower")]		KEY_POS_HOME_DE_FLOWER,
		[KeyValue("Pos_HomeBasketBall")]	KEY_POS_HOME_DE_BASKETBALL,
		//MariAのおうちの変数
		[KeyValue("Pos_HomeMoveBook")]			KEY_POS_HOME_MOVE_BOOK,
		[KeyValue("Pos_HomeBook")]				KEY_POS_HOME_BOOK,
		[KeyValue("Pos_HomeMakeUp")]			KEY_POS_HOME_MAKEUP,
		[KeyValue("Pos_HomeMoveMakeUp")]		KEY_POS_HOME_MOVE_MAKEUP,
		[KeyValue("Pos_HomeCatPlay")]			KEY_POS_HOME_CATPLAY,
		[KeyValue("Pos_HomeMoveCatPlay")]		KEY_POS_HOME_MOVE_CATPLAY, 
		/// <summary>
		/// KEY_POS_MA_HOME_SLEEP (68) carries the same string as KEY_POS_HOME_SLEEP (23), so both
		/// members give one position name. Turning that string back into a member cannot tell the
		/// two apart.
		/// </summary>
		[KeyValue("Pos_HomeSleep")]				KEY_POS_MA_HOME_SLEEP,
		[KeyValue("Pos_HomeSleepEnd")]			KEY_POS_MA_HOME_SLEEP_END,
		[KeyValue("Pos_HomeSubSleepLeft")]		KEY_POS_MA_HOME_SUB_SLEEP_LEFT,
		[KeyValue("Pos_HomeSubSleepRight")]		KEY_POS_MA_HOME_SUB_SLEEP_RIGHT,
		[KeyValue("Pos_HomeMoveSleep")]			KEY_POS_HOME_MOVE_SLEEP,
		[KeyValue("Pos_HomeYoga")]				KEY_POS_HOME_YOGA,
		[KeyValue("Pos_HomeMoveYoga")]			KEY_POS_HOME_MOVE_YOGA,
		//MariAのオフィス
		[KeyValue("Pos_OfficeMaSubMove")]		KEY_POS_OFFICE_MA_SUB_MOVE,
		/// <summary>
		/// This last block runs from 75 to 85 and ends the enum, so positions appended after
		/// KEY_POS_OFFICE_PHOTO keep all earlier numbers.
		/// </summary>
		[KeyValue("Pos_OfficeMoveIron")]		KEY_POS_OFFICE_MOVE_IRON,
		[KeyValue("Pos_OfficeIron")]			KEY_POS_OFFICE_IRON,
		[KeyValue("Pos_OfficeMend")]			KEY_POS_OFFICE_MEND,
		[KeyValue("Pos_OfficeMoveMend")]		KEY_POS_OFFICE_MOVR_MEND,
		[KeyValue("Pos_OfficeMoveBasting")]		KEY_POS_OFFICE_MOVE_BASTING,
		[KeyValue("Pos_OfficeBasting")]			KEY_POS_OFFICE_BASTING,
		[KeyValue("Pos_OfficeMoveSketch")]		KEY_POS_OFFICE_MOVE_SKETCH,
		[KeyValue("Pos_OfficeSketch")]			KEY_POS_OFFICE_SKETCH,
		[KeyValue("Pos_OfficeMoveOfficePhotographic")]KEY_POS_OFFICE_MOVE_PHOTO,
		[KeyValue("Pos_OfficePhotographic")]	KEY_POS_OFFICE_PHOTO,
	}
	// シーン名をあたしてくれる
	public enum KEY_SCENE_LIST
	{
		/// <summary>
		/// KEY_NONE is 0, the value an unassigned scene field holds. The members after it count up
		/// by one, from KEY_INTRO_SCENE at 1 to KEY_MULTY_PLAYER_CHAR_SETTING_SCENE at 16.
		/// </summary>
		[KeyValue("None")]
		KEY_NONE = 0,
		// 流れ行く順番
		[KeyValue("IntroScene")]
		KEY_INTRO_SCENE,
		/// <summary>
		/// Loading a scene by name through Unity's SceneManager requires it to be listed in the
		/// build settings under exactly this spelling.
		/// </summary>
		[KeyValue("TitleScene")]
		KEY_TITLE_SCENE,
		[KeyValue("SelectScene")]
		KEY_SELECT_SCENE,
		[KeyValue("HomeScene")]
		KEY_HOME_SCENE,
		// ロード用のシーン
		[KeyValue("NowLoadingScene")]
		KEY_LOADING_SCENE,
		// ミニゲーム用のプレイシーン
		[KeyValue("Tutorial")]
		KEY_TUTORIAL_SCENE,
		[KeyValue("PlaySantorini")]
		KEY_PLAY_SCENE,
		/// <summary>
		/// Solo play has its own scene name, PlaySantoriniSolo, separate from PlaySantorini used by
		/// the two play members around it.
		/// </summary>
		[KeyValue("PlaySantoriniSolo")]
		KEY_SOLO_PLAY_SCENE,
		/// <summary>
		/// KEY_GHOST_PLAY_SCENE (9) shares the string PlaySantorini with KEY_PLAY_SCENE (7). Both
		/// name the same scene, and only the enum number tells the two modes apart.
		/// </summary>
		[KeyValue("PlaySantorini")]
		KEY_GHOST_PLAY_SCENE,
		[KeyValue("ModeSelectScene")]
		KEY_GHOST_MODE_SELECT_SCENE, // モードセレクトシーン
		/// <summary>
		/// KEY_JUST_ALLRACE_SCENE carries no KeyValue string but still takes the number 11, which
		/// puts KEY_SHOP_SCENE at 12.
		/// </summary>
		KEY_JUST_ALLRACE_SCENE,
		// ショップ
		[KeyValue("ShopScene")]
		KEY_SHOP_SCENE,
		// アイテム
		[KeyValue("InventoryScene")]
		KEY_INVENTORY_SCENE,
		[KeyValue("WorldGrandFrixVSScene")]
		KEY_WORLD_GRAND_PRIX_VSSCENE, // 一対一のシーン
		[KeyValue("WorldGrandPrixScene")]
		KEY_WORLD_GRAND_PRIX_SCENE,
		/// <summary>
		/// The strings here must stay exactly as written to match their scene names. Being last at
		/// 16, any scene appended after this member leaves all earlier numbers unchanged.
		/// </summary>
		[KeyValue("MultyPlayerCharSetting")]
		KEY_MULTY_PLAYER_CHAR_SETTING_SCENE,
    }

}
