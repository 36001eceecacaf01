/// <summary>
/// The shop's extension methods on ITEM_TYPE: the basic part of a slot for a body, and the shop
/// subtab a part is listed under.
/// </summary>
public static partial class ExtensionMethod
{
    /// <summary>
    /// The uID of the body's basic wear part for the slot (BASIC_ITEMS): the negative of its item
    /// id, so it never meets the uIDs of obtained copies (counted from 1); -uID is the item id. A
    /// body that is not Syneza or Marie gets Steve's; a type that is not a wear part gives 0.
    /// </summary>
    public static int Get_BasicWearUID(this ITEM_TYPE type, int bodyID)
    {
        // The negation is applied here, after the lookup, so Get_BasicWearItemID keeps returning
        // the positive BASIC_ITEMS value. Its no-match result of 0 stays 0 after negating, which
        // is why 0 marks "no basic part". The int bodyID is cast without any range check, so a
        // value that names no KEY_CHARACTER_LIST member still reaches the lookup and lands in its
        // default branch.
        return -Get_BasicWearItemID(type, (KEY_CHARACTER_LIST)bodyID);
    }

    /// <summary>
    /// The uID of the body's basic bike part for the slot, as Get_BasicWearUID.
    /// </summary>
    public static int Get_BasicBikeUID(this ITEM_TYPE type, int bodyID)
    {
        // The bike lookup lists only the six parts, frame to saddle. EQUIP_BIKE_SET, every wear
        // type and any other type therefore fall through to 0 and come back as uID 0. For example,
        // EQUIP_BIKE_SET with Marie's body returns -0, which is 0.
        return -Get_BasicBikeItemID(type, (KEY_CHARACTER_LIST)bodyID);
    }

    // 의상 파츠 -> 상점 의상 서브탭
    public static SHOP_WEAR_SUBTAB_TYPE Get_WearType(this ITEM_TYPE type)
    {
        // The mapping is one to one across the seven wear types, so each wear part appears under
        // exactly one subtab.
        switch (type)
        {
            case ITEM_TYPE.EQUIP_WEAR_HELMET: return SHOP_WEAR_SUBTAB_TYPE.HELMAT;
            case ITEM_TYPE.EQUIP_WEAR_JERSEY: return SHOP_WEAR_SUBTAB_TYPE.JERSEY;
            case ITEM_TYPE.EQUIP_WEAR_PANTS: return SHOP_WEAR_SUBTAB_TYPE.PANTS;
            case ITEM_TYPE.EQUIP_WEAR_SHOES: return SHOP_WEAR_SUBTAB_TYPE.SHOSE;
            case ITEM_TYPE.EQUIP_WEAR_GLOVES: return SHOP_WEAR_SUBTAB_TYPE.GLOVE;
            case ITEM_TYPE.EQUIP_WEAR_PADS: return SHOP_WEAR_SUBTAB_TYPE.SAFE_PAD;
            // The costume set has its own subtab here, although Get_BasicWearItemID gives it no
            // basic part, so its basic uID is 0.
            case ITEM_TYPE.EQUIP_WEAR_SET: return SHOP_WEAR_SUBTAB_TYPE.COSTUME;
        }
        // Bike parts, sets of bikes, money, stats and every other non-wear type end here. Callers
        // can test for NONE to tell that a type is not wear.
        return SHOP_WEAR_SUBTAB_TYPE.NONE;
    }

    // 자전거 파츠 -> 상점 자전거 서브탭
    public static SHOP_BIKE_SUBTAB_TPYE Get_BikeType(this ITEM_TYPE type)
    {
        // This mirrors Get_WearType for the seven bike types, with the bike set listed under
        // BIKESETITEM.
        switch (type)
        {
            case ITEM_TYPE.EQUIP_BIKE_FRAME: return SHOP_BIKE_SUBTAB_TPYE.FRAME;
            case ITEM_TYPE.EQUIP_BIKE_SUSPENSION: return SHOP_BIKE_SUBTAB_TPYE.SUSPERNSION;
            case ITEM_TYPE.EQUIP_BIKE_GEAR: return SHOP_BIKE_SUBTAB_TPYE.GEAR;
            case ITEM_TYPE.EQUIP_BIKE_FRONTTIRE: return SHOP_BIKE_SUBTAB_TPYE.FRONT_TIRE;
            case ITEM_TYPE.EQUIP_BIKE_REARTIRE: return SHOP_BIKE_SUBTAB_TPYE.REAR_TIRE;
            case ITEM_TYPE.EQUIP_BIKE_SADDLE: return SHOP_BIKE_SUBTAB_TPYE.SADDLE;
            case ITEM_TYPE.EQUIP_BIKE_SET: return SHOP_BIKE_SUBTAB_TPYE.BIKESETITEM;
        }
        // Every type outside the seven bike types, including all wear types, gets NONE.
        return SHOP_BIKE_SUBTAB_TPYE.NONE;
    }

    // 캐릭터별 기본 의상 아이템 ID
    private static int Get_BasicWearItemID(ITEM_TYPE type, KEY_CHARACTER_LIST body)
    {
        // The outer switch picks the body and the inner switch picks the slot. A type missing from
        // the inner switch leaves it through break and reaches the shared return 0 at the end. For
        // example, Syneza with EQUIP_WEAR_SET matches no inner case, breaks out and returns 0.
        switch (body)
        {
            case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA:
                switch (type)
                {
                    case ITEM_TYPE.EQUIP_WEAR_HELMET: return (int)BASIC_ITEMS.BASIC_SYNEZA_WEAR_PARTS_HELMET_TIER02_04;
                    case ITEM_TYPE.EQUIP_WEAR_JERSEY: return (int)BASIC_ITEMS.BASIC_SYNEZA_WEAR_PARTS_JERSEY_TIER02_04;
                    case ITEM_TYPE.EQUIP_WEAR_PANTS: return (int)BASIC_ITEMS.BASIC_SYNEZA_WEAR_PARTS_PANTS_TIER02_04;
                    case ITEM_TYPE.EQUIP_WEAR_SHOES: return (int)BASIC_ITEMS.BASIC_SYNEZA_WEAR_PARTS_SHOES_TIER02_04;
                    case ITEM_TYPE.EQUIP_WEAR_GLOVES: return (int)BASIC_ITEMS.BASIC_SYNEZA_WEAR_PARTS_GLOVES_TIER02_04;
                    case ITEM_TYPE.EQUIP_WEAR_PADS: return (int)BASIC_ITEMS.BASIC_SYNEZA_WEAR_PARTS_SAFEPADS_TIER02_04;
                }
                break;

            case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE:
                switch (type)
                {
                    case ITEM_TYPE.EQUIP_WEAR_HELMET: return (int)BASIC_ITEMS.BASIC_MARIE_WEAR_PARTS_HELMET_TIER02_05;
                    case ITEM_TYPE.EQUIP_WEAR_JERSEY: return (int)BASIC_ITEMS.BASIC_MARIE_WEAR_PARTS_JERSEY_TIER02_05;
                    case ITEM_TYPE.EQUIP_WEAR_PANTS: return (int)BASIC_ITEMS.BASIC_MARIE_WEAR_PARTS_PANTS_TIER02_05;
                    case ITEM_TYPE.EQUIP_WEAR_SHOES: return (int)BASIC_ITEMS.BASIC_MARIE_WEAR_PARTS_SHOES_TIER02_05;
                    case ITEM_TYPE.EQUIP_WEAR_GLOVES: return (int)BASIC_ITEMS.BASIC_MARIE_WEAR_PARTS_GLOVES_TIER02_05;
                    case ITEM_TYPE.EQUIP_WEAR_PADS: return (int)BASIC_ITEMS.BASIC_MARIE_WEAR_PARTS_SAFEPADS_TIER02_05;
                }
                break;

            // The default branch serves Steve and also every other body value, including values
            // that are not in the enum, so an unknown body still gets a full set of six basic
            // parts.
            default:
                switch (type)
                {
                    case ITEM_TYPE.EQUIP_WEAR_HELMET: return (int)BASIC_ITEMS.BASIC_STEVE_WEAR_PARTS_HELMET_TIER02_02;
                    case ITEM_TYPE.EQUIP_WEAR_JERSEY: return (int)BASIC_ITEMS.BASIC_STEVE_WEAR_PARTS_JERSEY_TIER02_02;
                    case ITEM_TYPE.EQUIP_WEAR_PANTS: return (int)BASIC_ITEMS.BASIC_STEVE_WEAR_PARTS_PANTS_TIER02_02;
                    case ITEM_TYPE.EQUIP_WEAR_SHOES: return (int)BASIC_ITEMS.BASIC_STEVE_WEAR_PARTS_SHOES_TIER02_02;
                    case ITEM_TYPE.EQUIP_WEAR_GLOVES: return (int)BASIC_ITEMS.BASIC_STEVE_WEAR_PARTS_GLOVES_TIER02_02;
                    case ITEM_TYPE.EQUIP_WEAR_PADS: return (int)BASIC_ITEMS.BASIC_STEVE_WEAR_PARTS_SAFEPADS_TIER02_02;
                }
                break;
        }
        // This line is reached only when the type is not one of the six wear parts of the chosen
        // branch.
        return 0;
    }

    // 캐릭터별 기본 자전거 아이템 ID
    private static int Get_BasicBikeItemID(ITEM_TYPE type, KEY_CHARACTER_LIST body)
    {
        // This has the same two-level shape as the wear lookup, but covers the six bike slots. A
        // type the inner switch lacks, such as EQUIP_BIKE_SET, breaks out and reaches the return 0
        // at the end.
        switch (body)
        {
            case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA:
                switch (type)
                {
                    case ITEM_TYPE.EQUIP_BIKE_FRAME: return (int)BASIC_ITEMS.BASIC_SYNEZA_BIKE_PARTS_FRAME_TIER01_02;
                    case ITEM_TYPE.EQUIP_BIKE_SUSPENSION: return (int)BASIC_ITEMS.BASIC_SYNEZA_BIKE_PARTS_SUSPENSION_TIER01_02;
                    case ITEM_TYPE.EQUIP_BIKE_GEAR: return (int)BASIC_ITEMS.BASIC_SYNEZA_BIKE_PARTS_GEAR_TIER01_02;
                    case ITEM_TYPE.EQUIP_BIKE_FRONTTIRE: return (int)BASIC_ITEMS.BASIC_SYNEZA_BIKE_PARTS_FRONTTIRE_TIER01_02;
                    case ITEM_TYPE.EQUIP_BIKE_REARTIRE: return (int)BASIC_ITEMS.BASIC_SYNEZA_BIKE_PARTS_REARTIRE_TIER01_02;
                    case ITEM_TYPE.EQUIP_BIKE_SADDLE: return (int)BASIC_ITEMS.BASIC_SYNEZA_BIKE_PARTS_SADDLE_TIER01_02;
                }
                break;

            case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE:
                switch (type)
                {
                    case ITEM_TYPE.EQUIP_BIKE_FRAME: return (int)BASIC_ITEMS.BASIC_MARIE_BIKE_PARTS_FRAME_TIER01_04;
                    case ITEM_TYPE.EQUIP_BIKE_SUSPENSION: return (int)BASIC_ITEMS.BASIC_MARIE_BIKE_PARTS_SUSPENSION_TIER01_04;
                    case ITEM_TYPE.EQUIP_BIKE_GEAR: return (int)BASIC_ITEMS.BASIC_MARIE_BIKE_PARTS_GEAR_TIER01_04;
                    case ITEM_TYPE.EQUIP_BIKE_FRONTTIRE: return (int)BASIC_ITEMS.BASIC_MARIE_BIKE_PARTS_FRONTTIRE_TIER01_04;
                    case ITEM_TYPE.EQUIP_BIKE_REARTIRE: return (int)BASIC_ITEMS.BASIC_MARIE_BIKE_PARTS_REARTIRE_TIER01_04;
                    case ITEM_TYPE.EQUIP_BIKE_SADDLE: return (int)BASIC_ITEMS.BASIC_MARIE_BIKE_PARTS_SADDLE_TIER01_04;
                }
                break;

            // As with wear, any body that is not Syneza or Marie, known or not, takes these ids.
            default:
                switch (type)
                {
                    case ITEM_TYPE.EQUIP_BIKE_FRAME: return (int)BASIC_ITEMS.BASIC_STEVE_BIKE_PARTS_FRAME_TIER01_01;
                    case ITEM_TYPE.EQUIP_BIKE_SUSPENSION: return (int)BASIC_ITEMS.BASIC_STEVE_BIKE_PARTS_SUSPENSION_TIER01_01;
                    case ITEM_TYPE.EQUIP_BIKE_GEAR: return (int)BASIC_ITEMS.BASIC_STEVE_BIKE_PARTS_GEAR_TIER01_01;
                    case ITEM_TYPE.EQUIP_BIKE_FRONTTIRE: return (int)BASIC_ITEMS.BASIC_STEVE_BIKE_PARTS_FRONTTIRE_TIER01_01;
                    case ITEM_TYPE.EQUIP_BIKE_REARTIRE: return (int)BASIC_ITEMS.BASIC_STEVE_BIKE_PARTS_REARTIRE_TIER01_01;
                    case ITEM_TYPE.EQUIP_BIKE_SADDLE: return (int)BASIC_ITEMS.BASIC_STEVE_BIKE_PARTS_SADDLE_TIER01_01;
                }
                break;
        }
        // This line is reached for any type outside the six bike parts. The caller negates it to
        // uID 0.
        return 0;
    }
}
