using UnityEngine;


/// ProductInfo_9009 테이블에서 기본으로 주어지는 아이템들
public enum BASIC_ITEMS
{
    // Wear
    BASIC_STEVE_WEAR_PARTS_HELMET_TIER02_02         = 42020202,     // 스티브 헬맷
    /// <summary>
    /// The last four digits repeat the TIERxx_yy suffix of the name, e.g. JERSEY_TIER02_02 =
    /// 42030202. The two digits before them give the slot, from 02 (helmet) to 07 (safepads).
    /// </summary>
    BASIC_STEVE_WEAR_PARTS_JERSEY_TIER02_02         = 42030202,     // 스티브 저지
    BASIC_STEVE_WEAR_PARTS_PANTS_TIER02_02          = 42040202,     // 스티브 팬츠
    BASIC_STEVE_WEAR_PARTS_SHOES_TIER02_02          = 42050202,     // 스티브 슈즈
    BASIC_STEVE_WEAR_PARTS_GLOVES_TIER02_02         = 42060202,     // 스티브 장갑
    BASIC_STEVE_WEAR_PARTS_SAFEPADS_TIER02_02       = 42070202,     // 스티브 보호대
    
    // Bike
    BASIC_STEVE_BIKE_PARTS_FRAME_TIER01_01          = 41020101,     // 스티브 자전거 프레임
    /// <summary>
    /// For bike parts the slot digits line up with BIKESET_PARTS: frame 02, suspension 03
    /// (PARTS_FORK), up to saddle 07.
    /// </summary>
    BASIC_STEVE_BIKE_PARTS_SUSPENSION_TIER01_01     = 41030101,     // 스티브 자전거 포크
    BASIC_STEVE_BIKE_PARTS_GEAR_TIER01_01           = 41040101,     // 스티브 자전거 기어
    BASIC_STEVE_BIKE_PARTS_FRONTTIRE_TIER01_01      = 41050101,     // 스티브 자전거 전륜
    BASIC_STEVE_BIKE_PARTS_REARTIRE_TIER01_01       = 41060101,     // 스티브 자전거 후륜
    BASIC_STEVE_BIKE_PARTS_SADDLE_TIER01_01         = 41070101,     // 스티브 자전거 안장

    /// <summary>
    /// Each character has six wear and six bike entries. Suffixes differ per character and per
    /// kind: Syneza wear uses 02_04 but bike uses 01_02.
    /// </summary>
    BASIC_SYNEZA_WEAR_PARTS_HELMET_TIER02_04 = 42020204,     // 데비토 헬맷
    BASIC_SYNEZA_WEAR_PARTS_JERSEY_TIER02_04 = 42030204,     // 데비토 저지
    BASIC_SYNEZA_WEAR_PARTS_PANTS_TIER02_04 = 42040204,     // 데비토 팬츠
    BASIC_SYNEZA_WEAR_PARTS_SHOES_TIER02_04 = 42050204,     // 데비토 슈즈
    BASIC_SYNEZA_WEAR_PARTS_GLOVES_TIER02_04 = 42060204,     // 데비토 장갑
    BASIC_SYNEZA_WEAR_PARTS_SAFEPADS_TIER02_04 = 42070204,     // 데비토 보호대

    // Bike
    BASIC_SYNEZA_BIKE_PARTS_FRAME_TIER01_02 = 41020102,     // 데비토 자전거 프레임
    BASIC_SYNEZA_BIKE_PARTS_SUSPENSION_TIER01_02 = 41030102,     // 데비토 자전거 포크
    BASIC_SYNEZA_BIKE_PARTS_GEAR_TIER01_02 = 41040102,     // 데비토 자전거 기어
    BASIC_SYNEZA_BIKE_PARTS_FRONTTIRE_TIER01_02 = 41050102,     // 데비토 자전거 전륜
    BASIC_SYNEZA_BIKE_PARTS_REARTIRE_TIER01_02 = 41060102,     // 데비토 자전거 후륜
    BASIC_SYNEZA_BIKE_PARTS_SADDLE_TIER01_02 = 41070102,     // 데비토 자전거 안장

    // Wear
    BASIC_MARIE_WEAR_PARTS_HELMET_TIER02_05 = 42020205,     // 마리 헬맷
    BASIC_MARIE_WEAR_PARTS_JERSEY_TIER02_05 = 42030205,     // 마리 저지
    BASIC_MARIE_WEAR_PARTS_PANTS_TIER02_05 = 42040205,     // 마리 팬츠
    BASIC_MARIE_WEAR_PARTS_SHOES_TIER02_05 = 42050205,     // 마리 슈즈
    BASIC_MARIE_WEAR_PARTS_GLOVES_TIER02_05 = 42060205,     // 마리 장갑
    BASIC_MARIE_WEAR_PARTS_SAFEPADS_TIER02_05 = 42070205,   // 마리 보호대

    // Bike
    BASIC_MARIE_BIKE_PARTS_FRAME_TIER01_04 = 41020104,     // 마리 자전거 프레임
    BASIC_MARIE_BIKE_PARTS_SUSPENSION_TIER01_04 = 41030104,     // 마리 자전거 포크
    BASIC_MARIE_BIKE_PARTS_GEAR_TIER01_04 = 41040104,     // 마리 자전거 기어
    BASIC_MARIE_BIKE_PARTS_FRONTTIRE_TIER01_04 = 41050104,     // 마리 자전거 전륜
    BASIC_MARIE_BIKE_PARTS_REARTIRE_TIER01_04 = 41060104,     // 마리 자전거 후륜
    BASIC_MARIE_BIKE_PARTS_SADDLE_TIER01_04 = 41070104,     // 마리 자전거 안장
}

/// 아이템의 분류
public enum CATEGORY_TYPE
{
    // Wear
    CATEGORY_TYPE_WEAR = 0,         // * 의상 Category
    // Bike
    CATEGORY_TYPE_BIKE = 1,         // * 자전거 Category
    // Material
    CATEGORY_TYPE_MATERIAL = 2,     // * 재료 Category

    // None
    Category_None = 3,              // * None
}

/// 자전거 장비 타입
public enum BIKESET_PARTS
{
    /// <summary>
    /// Value 1 is skipped. Bike slots start at 2 to match the slot digits in the BASIC_ITEMS ids.
    /// </summary>
    NONE                    = 0,    // * 정보 없음
    
    // Bike
    PARTS_FRAME             = 2,    // * 프레임 파츠       - 착용 : 장착 가능
    /// <summary>
    /// The ids and BASIC_ITEMS names call this slot SUSPENSION.
    /// </summary>
    PARTS_FORK              = 3,    // * 포크 파츠         - 착용 : 장착 가능
    PARTS_GEAR              = 4,    // * 체인 파츠         - 착용 : 장착 가능
    PARTS_FRONT_TIRE        = 5,    // * 전륜 파츠         - 착용 : 장착 가능
    PARTS_REAR_TIRE         = 6,    // * 후륜 파츠         - 착용 : 장착 불가능
    PARTS_SADDLE            = 7,    // * 안장 파츠         - 착용 : 장착 불가능
};

/// 의상 타입
public enum CHARACTER_COUSTUME_LIST
{
    /// <summary>
    /// NONE is 0, so a default-initialized field means no costume.
    /// </summary>
    NONE = 0,
    COUSTUME_COLOR_CHANGE = 1,      // * 캐릭터 컬러 체인지 의상
};
