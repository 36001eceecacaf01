/*
 * Keeps one character's progress in memory and turns it into a single JSON string and back.
 * Obtained rewards enter through Progress_ObtainItem, which routes them by id or item type into
 * money, exp, trick points, the skill manager, owned equipment copies or counted stacks, and
 * counts most of them in the statistics. Exp is stored only as a total and the level is always
 * looked up from it, so level-ups are found by comparing the level before and after a gain.
 * Equipment slots hold uIDs that point into ownedItemsContainer, so removing or dropping a copy
 * must also clear its slot. Saving keeps only each owned copy's own fields, and loading copies the
 * rest from the item table again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The data of one playable character (bodyID 21010001 Steve, 21010002 Syneza, 21020001 Marie): its
/// exp (the level comes from the level table), money by item id (TYPE_KEY), skill points, owned
/// equipment copies by uID, counted items (materials, consumables, stat items), the equipped item
/// per slot and its statistics. ItemDB makes, saves and loads it. The state that a part adds in a
/// file of its own is saved as its [SerializeField] fields.
/// </summary>
[System.Serializable]
public partial class CharacterDB
{
    // 새 캐릭터의 시작 재화
    private const int START_GOLD = 1000;
    private const int START_CASH = 0;

    private const int ITEM_ID_EXP = 10333333;           // 경험치
    private const int ITEM_ID_TRICK_POINT = 10555555;   // 스킬(트릭) 포인트

    public int bodyID;
    public int iSkillPoint;

    // 보유 장비 (uID, 아이템)
    public Dictionary<int, ItemData> ownedItemsContainer = new Dictionary<int, ItemData>();

    /// <summary>
    /// The sum of all exp ever gained; there is no stored level, Get_Level derives it from this
    /// total.
    /// </summary>
    private int totalExp = 0;
    /// <summary>
    /// The last uID handed to a new equipment copy; it only grows and is saved, so a deleted copy's
    /// uID is not handed out again.
    /// </summary>
    private int lastItemUID = 0;

    // 재화 (TYPE_KEY 아이템 ID, 수량)
    private Dictionary<int, int> dicMoney = new Dictionary<int, int>();
    // 개수로 가지는 아이템 (강화재료, 소모품, 스탯 아이템...)
    private Dictionary<int, int> dicStackItem = new Dictionary<int, int>();
    // 장착 (부위, uID)
    private Dictionary<ITEM_TYPE, int> dicEquipItem = new Dictionary<ITEM_TYPE, int>();

    // 통계: 컨테이너는 상위 키까지 더해진 값, dicStatisticsAdd 는 키마다 직접 더한 값 (저장용)
    private StatisticsContainer statisticsContainer = new StatisticsContainer();
    private Dictionary<int, float> dicStatisticsAdd = new Dictionary<int, float>();

    /// <summary>
    /// Private, so characters come only from Create_NewCharacter or Create_FromSaveJson; the
    /// container is initialized here, before either path adds any statistic.
    /// </summary>
    private CharacterDB(int tBodyID)
    {
        bodyID = tBodyID;
        statisticsContainer.Init_StatisticsContainer();
    }

    /// <summary>
    /// Level 1 with the starting gold and gems, and AP full at level 1's maximum.
    /// </summary>
    internal static CharacterDB Create_NewCharacter(int bodyID)
    {
        CharacterDB characterDB = new CharacterDB(bodyID);

        // Money is set directly instead of through Progress_ObtainMoney, so the starting gold is
        // not counted in KEY_GOLD_OBTAIN.
        characterDB.dicMoney[(int)TYPE_KEY.RESOURCE_GOLD] = START_GOLD;
        characterDB.dicMoney[(int)TYPE_KEY.RESOURCE_CASH] = START_CASH;

        LevelUpInfoData firstLevel = TableManager.GetInstance().Get_LevelUpInfoData(1);
        // AP falls back to 0 when the level table has no row for level 1.
        characterDB.dicMoney[(int)TYPE_KEY.RESOURCE_ACTION_POINT] = firstLevel != null ? firstLevel.iMaxHealthPoint : 0;
        // Runs after the constructor has set bodyID, which the basic uIDs are derived from.
        characterDB.Progress_ObtainBasicItems();

        return characterDB;
    }

    #region Level

    public int Get_Level()
    {
        return TableManager.GetInstance().Get_LevelFromExp(totalExp);
    }

    public int Get_TotalExp()
    {
        return totalExp;
    }

    /// <summary>
    /// Each level gained adds that level's trick points (the level-up popup's "+ n").
    /// </summary>
    private void Progress_ObtainExp(int exp)
    {
        // The level is read before and after adding the exp so every level crossed pays out: if
        // one gain takes the character from level 3 to level 5, the loop adds the trick points of
        // levels 4 and 5, and a gain inside one level adds none.
        int prevLevel = Get_Level();
        totalExp += exp;
        int curLevel = Get_Level();

        for (int level = prevLevel + 1; level <= curLevel; level++)
        {
            LevelUpInfoData levelData = TableManager.GetInstance().Get_LevelUpInfoData(level);
            // A level with no table row is skipped and adds no points.
            if (levelData != null)
            {
                iSkillPoint += levelData.iGetTrickPoint;
            }
        }
    }

    #endregion

    #region Stat

    /// <summary>
    /// The character's own index into the in-game stat table for its level (Data/LvPerStat).
    /// </summary>
    public int Get_CharacterStatTableIndex(CHAR_STAT stat)
    {
        LvPerStatData data = TableManager.GetInstance().GetLvPerStatData(Get_Level());
        // No row for the current level gives index 0 for every stat.
        if (data == null) return 0;

        // Any bodyID other than the two named cases falls to the default branch and reads the St
        // columns.
        switch ((KEY_CHARACTER_LIST)bodyID)
        {
            case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA:
                switch (stat)
                {
                    // The columns are taken as written in all three branches: RUNSPEED reads the
                    // durability index, TOTALPOWER the handling index and POWERCHARGE the booster
                    // charge index.
                    case CHAR_STAT.SPEED: return data.iDeSpeedTableIndex;
                    case CHAR_STAT.ZEROTOHUNDRED: return data.iDeZeroToHundredTableIndex;
                    case CHAR_STAT.RUNSPEED: return data.iDeDurabilityTableIndex;
                    case CHAR_STAT.JUMP: return data.iDeJumpTableIndex;
                    case CHAR_STAT.TOTALPOWER: return data.iDeHandlingTableIndex;
                    case CHAR_STAT.POWERCHARGE: return data.iDeBoosterChargeTableIndex;
                }
                break;

            case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE:
                switch (stat)
                {
                    case CHAR_STAT.SPEED: return data.iMaSpeedTableIndex;
                    case CHAR_STAT.ZEROTOHUNDRED: return data.iMaZeroToHundredTableIndex;
                    case CHAR_STAT.RUNSPEED: return data.iMaDurabilityTableIndex;
                    case CHAR_STAT.JUMP: return data.iMaJumpTableIndex;
                    case CHAR_STAT.TOTALPOWER: return data.iMaHandlingTableIndex;
                    case CHAR_STAT.POWERCHARGE: return data.iMaBoosterChargeTableIndex;
                }
                break;

            default:
                switch (stat)
                {
                    case CHAR_STAT.SPEED: return data.iStSpeedTableIndex;
                    case CHAR_STAT.ZEROTOHUNDRED: return data.iStZeroToHundredTableIndex;
                    case CHAR_STAT.RUNSPEED: return data.iStDurabilityTableIndex;
                    case CHAR_STAT.JUMP: return data.iStJumpTableIndex;
                    case CHAR_STAT.TOTALPOWER: return data.iStHandlingTableIndex;
                    case CHAR_STAT.POWERCHARGE: return data.iStBoosterChargeTableIndex;
                }
                break;
        }
        // A stat not handled by the branch returns 0.
        return 0;
    }

    // 장착한 의상의 스탯 합
    public int Get_WearStat(CHAR_STAT stat)
    {
        int total = 0;
        // Sums over the uID of every slot; a uID missing from the owned items is skipped, and only
        // wear-type items count here, while Get_BikeStat counts the bike types.
        foreach (int uID in dicEquipItem.Values)
        {
            ItemData item;
            if (ownedItemsContainer.TryGetValue(uID, out item) && item.Check_TypeIsWear())
            {
                total += item.Get_Stat(stat);
            }
        }
        return total;
    }

    // 장착한 자전거의 스탯 합
    public int Get_BikeStat(CHAR_STAT stat)
    {
        int total = 0;
        foreach (int uID in dicEquipItem.Values)
        {
            ItemData item;
            if (ownedItemsContainer.TryGetValue(uID, out item) && item.Check_TypeIsBike())
            {
                total += item.Get_Stat(stat);
            }
        }
        return total;
    }

    #endregion

    #region Money

    internal int Get_Money(int type)
    {
        int amount;
        return dicMoney.TryGetValue(type, out amount) ? amount : 0;
    }

    internal bool Process_SpendMoney(int type, int amount)
    {
        // A negative amount is refused so spending can never add money; 0 succeeds and changes
        // nothing. With 500 held, spending 700 returns false and leaves the 500.
        if (amount < 0) return false;

        int held = Get_Money(type);
        if (held < amount) return false;

        dicMoney[type] = held - amount;
        return true;
    }

    internal void Progress_ObtainMoney(int type, int amount)
    {
        // Zero or negative amounts are ignored, and only gold adds to the gold-obtained statistic.
        if (amount <= 0) return;

        dicMoney[type] = Get_Money(type) + amount;

        if (type == (int)TYPE_KEY.RESOURCE_GOLD)
        {
            Progress_AddStatistics(E_STATISTICS_KEY.KEY_GOLD_OBTAIN, amount);
        }
    }

    private static bool Check_MoneyItem(int itemID)
    {
        // These three ids are kept in dicMoney rather than looked up in the item table.
        return itemID == (int)TYPE_KEY.RESOURCE_GOLD || itemID == (int)TYPE_KEY.RESOURCE_CASH || itemID == (int)TYPE_KEY.RESOURCE_ACTION_POINT;
    }

    #endregion

    #region Item

    /// <summary>
    /// Money and exp items are told by their id (the item table gives unknown keys the gold type),
    /// equipment by its type; anything else is counted. Returns the uID of the last new owned copy,
    /// or 0 when none is made.
    /// </summary>
    internal int Progress_ObtainItem(int itemID, int count)
    {
        // A zero or negative count gives nothing and returns 0.
        if (count <= 0) return 0;

        // The id checks run before the table lookup, so money, exp and trick point ids never reach
        // Get_DBItem.
        if (Check_MoneyItem(itemID))
        {
            Progress_ObtainMoney(itemID, count);
            return 0;
        }

        if (itemID == ITEM_ID_EXP)
        {
            Progress_ObtainExp(count);
            return 0;
        }

        if (itemID == ITEM_ID_TRICK_POINT)
        {
            iSkillPoint += count;
            return 0;
        }

        // 스킬은 스킬 매니저로 (CharacterDB.Skill.cs)
        if (Progress_ObtainSkill(itemID))
        {
            return 0;
        }

        ItemData tableItem = TableManager.GetInstance().Get_DBItem(itemID);
        // An id unknown to the table is logged and nothing is given.
        if (tableItem == null)
        {
            Debug.LogError("CharacterDB Progress_ObtainItem unknown item : " + itemID);
            return 0;
        }

        if (tableItem.Check_TypeIsWear() || tableItem.Check_TypeIsBike())
        {
            int newUID = 0;
            // Each copy gets the next free uID: with lastItemUID at 7 and uID 9 already owned, a
            // count of 3 yields 8, 10 and 11, and the method returns 11.
            for (int i = 0; i < count; i++)
            {
                ItemData newItem = Copy_TableItem(tableItem);
                // 이미 쓰인 uID 는 건너뜀
                do { lastItemUID++; } while (ownedItemsContainer.ContainsKey(lastItemUID));
                newItem.uID = lastItemUID;
                // New copies start at enchant value 1 with no enchants and carry the new mark.
                newItem.curEnchantVal = 1;
                newItem.enchantCount = 0;
                newItem.isNew = true;

                ownedItemsContainer.Add(newItem.uID, newItem);
                newUID = newItem.uID;
            }

            // The statistic is added once per call with the whole count, not once per copy.
            Progress_AddStatistics(Get_EquipObtainStatisticsKey(tableItem), count);
            return newUID;
        }

        dicStackItem[itemID] = Get_StackCount(itemID) + count;

        // Enchant items are told by type and consumables by id range; a counted item matching none
        // of these is added without any statistic.
        if (tableItem.Check_ItemType(ITEM_TYPE.ENCHANTITEM))
        {
            Progress_AddStatistics(E_STATISTICS_KEY.KEY_ENCHANT_OBTAIN, count);
        }
        else if (itemID >= (int)CONSUM_KEY.CONSUMABLEITEM_ACTIVE_00 && itemID <= (int)CONSUM_KEY.CONSUMABLEITEM_ACTIVE_02)
        {
            Progress_AddStatistics(E_STATISTICS_KEY.KEY_ACTIVE_CONSUM_OBTAIN, count);
        }
        else if (itemID >= (int)CONSUM_KEY.CONSUMABLEITEM_PASSIVE_00 && itemID <= (int)CONSUM_KEY.CONSUMABLEITEM_PASSIVE_02)
        {
            Progress_AddStatistics(E_STATISTICS_KEY.KEY_PASSIVE_CONSUM_OBTAIN, count);
        }

        return 0;
    }

    /// <summary>
    /// Removes an owned copy; an equipped copy leaves its slot empty.
    /// </summary>
    internal void Progress_DeleteItem(int uID)
    {
        // An unknown uID returns without touching any slot.
        if (!ownedItemsContainer.Remove(uID)) return;

        // Slots are collected first and removed afterwards because removing from a Dictionary
        // while enumerating it throws an InvalidOperationException.
        List<ITEM_TYPE> emptySlots = new List<ITEM_TYPE>();
        foreach (KeyValuePair<ITEM_TYPE, int> pair in dicEquipItem)
        {
            if (pair.Value == uID) emptySlots.Add(pair.Key);
        }
        for (int i = 0; i < emptySlots.Count; i++)
        {
            dicEquipItem.Remove(emptySlots[i]);
        }
    }

    internal int Get_StackCount(int itemID)
    {
        int count;
        return dicStackItem.TryGetValue(itemID, out count) ? count : 0;
    }

    internal bool Process_SpendStackItem(int itemID, int count)
    {
        // Same rules as Process_SpendMoney: a negative count is refused, 0 succeeds, and a
        // shortfall leaves the count unchanged.
        if (count < 0) return false;

        int held = Get_StackCount(itemID);
        if (held < count) return false;

        dicStackItem[itemID] = held - count;
        return true;
    }

    // 테이블 아이템을 복사해 보유 아이템을 만듬
    private static ItemData Copy_TableItem(ItemData tableItem)
    {
        // The JsonUtility round trip builds a new ItemData from the table item's serialized
        // fields, so setting the copy's uID and enchant fields leaves the table's item as it was.
        return JsonUtility.FromJson<ItemData>(JsonUtility.ToJson(tableItem));
    }

    // 장비 획득 통계 키 (등급별 의상 / 자전거, 세트)
    private static E_STATISTICS_KEY Get_EquipObtainStatisticsKey(ItemData item)
    {
        // Sets are checked first, so a set piece counts as a set whatever its grade.
        if (item.Check_TypeIsWearSet() || item.Check_TypeIsBikeSet())
        {
            return E_STATISTICS_KEY.KEY_ITEM_SET_OBTAIN;
        }

        bool isWear = item.Check_TypeIsWear();
        switch (item.itemGrade)
        {
            case ITEM_GRADE.D: return isWear ? E_STATISTICS_KEY.KEY_ITEM_D_WEAR_OBTAIN : E_STATISTICS_KEY.KEY_ITEM_D_BIKE_OBTAIN;
            case ITEM_GRADE.C: return isWear ? E_STATISTICS_KEY.KEY_ITEM_C_WEAR_OBTAIN : E_STATISTICS_KEY.KEY_ITEM_C_BIKE_OBTAIN;
            case ITEM_GRADE.B: return isWear ? E_STATISTICS_KEY.KEY_ITEM_B_WEAR_OBTAIN : E_STATISTICS_KEY.KEY_ITEM_B_BIKE_OBTAIN;
            case ITEM_GRADE.A: return isWear ? E_STATISTICS_KEY.KEY_ITEM_A_WEAR_OBTAIN : E_STATISTICS_KEY.KEY_ITEM_A_BIKE_OBTAIN;
            case ITEM_GRADE.S: return isWear ? E_STATISTICS_KEY.KEY_ITEM_S_WEAR_OBTAIN : E_STATISTICS_KEY.KEY_ITEM_S_BIKE_OBTAIN;
            case ITEM_GRADE.SS: return isWear ? E_STATISTICS_KEY.KEY_ITEM_SS_WEAR_OBTAIN : E_STATISTICS_KEY.KEY_ITEM_SS_BIKE_OBTAIN;
        }
        // A grade outside D to SS falls back to the general equipment key.
        return E_STATISTICS_KEY.KEY_ITEM_EQUIP_OBTAIN;
    }

    #endregion

    #region Statistics

    // 통계 값 추가 (상위 키에도 더해짐)
    private void Progress_AddStatistics(E_STATISTICS_KEY key, float value)
    {
        float sum;
        // TryGetValue leaves sum at 0 for a key not seen yet, so the first add starts that key's
        // total.
        dicStatisticsAdd.TryGetValue((int)key, out sum);
        dicStatisticsAdd[(int)key] = sum + value;

        // Only dicStatisticsAdd is saved; the container is rebuilt from it on load.
        statisticsContainer.Add_Value(key, value);
    }

    #endregion

    #region Save

    /// <summary>
    /// The saved form: dictionaries as lists, owned items as their own state only (uID, item id,
    /// enchant, new mark), so a load rebuilds them from the current item table.
    /// </summary>
    [System.Serializable]
    private class SaveData
    {
        public int bodyID;
        public int totalExp;
        public int iSkillPoint;
        public int lastItemUID;
        public List<SaveIntPair> moneyList = new List<SaveIntPair>();
        public List<SaveIntPair> stackItemList = new List<SaveIntPair>();
        public List<SaveIntPair> equipList = new List<SaveIntPair>();
        public List<SaveOwnedItem> ownedItemList = new List<SaveOwnedItem>();
        public List<SaveStatistics> statisticsList = new List<SaveStatistics>();
        /// <summary>
        /// JsonUtility output of the whole CharacterDB, carrying its serializable fields such as
        /// the [SerializeField] lists of the partial files; JsonUtility does not serialize
        /// Dictionary fields, which is why those are listed separately here.
        /// </summary>
        public string partsJson;
    }

    [System.Serializable]
    private class SaveIntPair
    {
        public int key;
        public int value;
    }

    [System.Serializable]
    private class SaveOwnedItem
    {
        public int uID;
        public int itemID;
        public int curEnchantVal;
        public int enchantCount;
        public bool isNew;
    }

    [System.Serializable]
    private class SaveStatistics
    {
        public int key;
        public float value;
    }

    internal string Get_SaveJson()
    {
        SaveData data = new SaveData();
        data.bodyID = bodyID;
        data.totalExp = totalExp;
        data.iSkillPoint = iSkillPoint;
        data.lastItemUID = lastItemUID;

        foreach (KeyValuePair<int, int> pair in dicMoney)
        {
            data.moneyList.Add(new SaveIntPair { key = pair.Key, value = pair.Value });
        }
        foreach (KeyValuePair<int, int> pair in dicStackItem)
        {
            data.stackItemList.Add(new SaveIntPair { key = pair.Key, value = pair.Value });
        }
        foreach (KeyValuePair<ITEM_TYPE, int> pair in dicEquipItem)
        {
            data.equipList.Add(new SaveIntPair { key = (int)pair.Key, value = pair.Value });
        }
        // Only per-copy fields are stored; everything else about each item comes from the table on
        // load.
        foreach (ItemData item in ownedItemsContainer.Values)
        {
            data.ownedItemList.Add(new SaveOwnedItem
            {
                uID = item.uID,
                itemID = item.itemID,
                curEnchantVal = item.curEnchantVal,
                enchantCount = item.enchantCount,
                isNew = item.isNew,
            });
        }
        foreach (KeyValuePair<int, float> pair in dicStatisticsAdd)
        {
            data.statisticsList.Add(new SaveStatistics { key = pair.Key, value = pair.Value });
        }

        data.partsJson = JsonUtility.ToJson(this);

        return JsonUtility.ToJson(data);
    }

    /// <summary>
    /// Rebuilds a character from its saved form; an owned item whose id left the item table is
    /// dropped. Statistics are added back per key, which fills the upper keys again.
    /// </summary>
    internal static CharacterDB Create_FromSaveJson(string json)
    {
        SaveData data = JsonUtility.FromJson<SaveData>(json);

        CharacterDB characterDB = new CharacterDB(data.bodyID);
        // Applied before the fields set just below, so those take precedence over any same field
        // held in the parts JSON.
        if (!string.IsNullOrEmpty(data.partsJson)) JsonUtility.FromJsonOverwrite(data.partsJson, characterDB);
        characterDB.totalExp = data.totalExp;
        characterDB.iSkillPoint = data.iSkillPoint;
        characterDB.lastItemUID = data.lastItemUID;

        for (int i = 0; i < data.moneyList.Count; i++)
        {
            characterDB.dicMoney[data.moneyList[i].key] = data.moneyList[i].value;
        }
        for (int i = 0; i < data.stackItemList.Count; i++)
        {
            characterDB.dicStackItem[data.stackItemList[i].key] = data.stackItemList[i].value;
        }

        TableManager tableManager = TableManager.GetInstance();
        for (int i = 0; i < data.ownedItemList.Count; i++)
        {
            SaveOwnedItem saved = data.ownedItemList[i];
            // Each copy is rebuilt from the current table row, so table changes reach saved items;
            // only the uID, enchant values and new mark come from the save.
            ItemData tableItem = tableManager.Get_DBItem(saved.itemID);
            if (tableItem == null)
            {
                Debug.LogError("CharacterDB load unknown item : " + saved.itemID);
                continue;
            }

            ItemData item = Copy_TableItem(tableItem);
            item.uID = saved.uID;
            item.curEnchantVal = saved.curEnchantVal;
            item.enchantCount = saved.enchantCount;
            item.isNew = saved.isNew;
            // The indexer is used, so a uID listed twice keeps its last entry instead of throwing.
            characterDB.ownedItemsContainer[item.uID] = item;
        }

        // Equip runs after the owned items are rebuilt, so a slot whose copy was dropped stays
        // empty instead of pointing at a missing uID.
        for (int i = 0; i < data.equipList.Count; i++)
        {
            if (characterDB.ownedItemsContainer.ContainsKey(data.equipList[i].value))
            {
                characterDB.dicEquipItem[(ITEM_TYPE)data.equipList[i].key] = data.equipList[i].value;
            }
        }

        // dicStatisticsAdd starts empty on this new instance, so each saved per-key total is
        // restored once rather than added on top of an earlier value.
        for (int i = 0; i < data.statisticsList.Count; i++)
        {
            characterDB.Progress_AddStatistics((E_STATISTICS_KEY)data.statisticsList[i].key, data.statisticsList[i].value);
        }

        return characterDB;
    }

    #endregion
}
