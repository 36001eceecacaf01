/// <summary>
/// The game's money and resource kinds, as ItemDB spends, checks and grants them, plus the other
/// ids the game switches on as a key (random boxes, playable characters). Each member carries the
/// item id the data uses for it, so a table column holding an item id can be cast straight to it:
/// RESOURCE_GOLD and RESOURCE_CASH equal ITEM_TYPE's resource ids and PRICE_TYPE, the boxes are
/// items 10800001 to 10800005 and the characters the body ids of KEY_CHARACTER_LIST.
/// </summary>
public enum TYPE_KEY
{
    // 재화
    RESOURCE_GOLD               = 10111111,     // 골드 (PRICE_TYPE.GOLD)
    RESOURCE_CASH               = 10222222,     // 젬 (PRICE_TYPE.CASH)
    RESOURCE_ACTION_POINT       = 10666666,     // 행동력(AP)

    /// <summary>
    /// Paying by watching an ad is no item, so it takes a value no item id can have.
    /// </summary>
    COST_AD                     = -1,

    // 랜덤 박스
    ITEM_RANDOMBOX_BRONZE       = 10800001,
    ITEM_RANDOMBOX_SILVER       = 10800002,
    ITEM_RANDOMBOX_GOLD         = 10800003,
    ITEM_RANDOMBOX_CRYSTAL      = 10800004,
    ITEM_RANDOMBOX_DIAMOND      = 10800005,

    // 캐릭터
    CHARACTER_STEVE             = 21010001,
    CHARACTER_SYNEZA            = 21010002,
    CHARACTER_MARIE             = 21020001,
}
