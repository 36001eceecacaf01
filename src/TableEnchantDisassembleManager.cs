using System.Collections.Generic;

/// <summary>
/// The enchant / disassemble table (Data/ItemEnchantDisassemble), one row per item grade and type.
/// Enchant levels run from 1 to 5: an item starts at level 1 and each of levels 2 to 5 takes its
/// own amount of the row's material and raises the item's main stat by its own modifier;
/// disassembling gives back an amount of material that depends on the level the item is at.
/// </summary>
public class TableEnchantDisassembleManager
{
    private Dictionary<ITEM_GRADE, Dictionary<ITEM_TYPE, TableItemEnchantDisassemleData>> dicEnchantDisassembleData
        = new Dictionary<ITEM_GRADE, Dictionary<ITEM_TYPE, TableItemEnchantDisassemleData>>();

    // 같은 등급/타입이 두 번 나오면 Dictionary.Add가 예외를 던진다
    public void Add(ITEM_GRADE grade, ITEM_TYPE type, TableItemEnchantDisassemleData data)
    {
        if (!dicEnchantDisassembleData.ContainsKey(grade))
        {
            dicEnchantDisassembleData.Add(grade, new Dictionary<ITEM_TYPE, TableItemEnchantDisassemleData>());
        }
        dicEnchantDisassembleData[grade].Add(type, data);
    }

    // 강화 / 분해 재료 (없으면 0)
    public ENCHANT_KEY Get_ItemEnchantMaterial(ITEM_GRADE grade, ITEM_TYPE type)
    {
        var data = Get_Data(grade, type);
        if (data == null) return 0;
        return (ENCHANT_KEY)data.iEnchantMaterialKey;
    }

    // 강화 재료 1개당 골드
    public int Get_UpgradePrice(ITEM_GRADE grade, ITEM_TYPE type)
    {
        var data = Get_Data(grade, type);
        if (data == null) return 0;
        return data.iReinforcePrice;
    }

    /// <summary>
    /// Material needed to go from enchantLevel to the level above; 0 at the top level.
    /// </summary>
    public int Get_UpgradeNeedReinforceAmount(ITEM_GRADE grade, ITEM_TYPE type, int enchantLevel)
    {
        var info = Get_Info(grade, type, enchantLevel + 1);
        if (info == null) return 0;
        return info.iReinforceMaterialNeed;
    }

    /// <summary>
    /// Stat the item gains on reaching enchantLevel; 0 for level 1 and for levels past the top.
    /// </summary>
    public int Get_UpgradeStat(ITEM_GRADE grade, ITEM_TYPE type, int enchantLevel)
    {
        var info = Get_Info(grade, type, enchantLevel);
        if (info == null) return 0;
        return info.iStatModifier;
    }

    /// <summary>
    /// Every level's row, level 1 first; a grade and type with no row give an empty list.
    /// </summary>
    public List<ReinforceDisassembleInfo> Get_UpgradeStats(ITEM_GRADE grade, ITEM_TYPE type)
    {
        var data = Get_Data(grade, type);
        if (data == null) return new List<ReinforceDisassembleInfo>();
        return new List<ReinforceDisassembleInfo>(data.reinforceDisassembleInfos);
    }

    // 분해 비용 (골드)
    public int Get_DisassemblePrice(ITEM_GRADE grade, ITEM_TYPE type)
    {
        var data = Get_Data(grade, type);
        if (data == null) return 0;
        return data.iDismantlePrice;
    }

    /// <summary>
    /// Material given back for disassembling an item at enchantLevel.
    /// </summary>
    public int Get_DisassembleAmount(ITEM_GRADE grade, ITEM_TYPE type, int enchantLevel)
    {
        var info = Get_Info(grade, type, enchantLevel);
        if (info == null) return 0;
        return info.iDismantleItemObtain;
    }

    private TableItemEnchantDisassemleData Get_Data(ITEM_GRADE grade, ITEM_TYPE type)
    {
        Dictionary<ITEM_TYPE, TableItemEnchantDisassemleData> typeData;
        if (!dicEnchantDisassembleData.TryGetValue(grade, out typeData)) return null;

        TableItemEnchantDisassemleData data;
        if (!typeData.TryGetValue(type, out data)) return null;
        return data;
    }

    private ReinforceDisassembleInfo Get_Info(ITEM_GRADE grade, ITEM_TYPE type, int enchantLevel)
    {
        var data = Get_Data(grade, type);
        if (data == null) return null;
        return data.Get_Info(enchantLevel);
    }
}

/// <summary>
/// One row of the enchant / disassemble table: the gold per enchant material, the gold to
/// disassemble, the material used both ways, and a ReinforceDisassembleInfo for each level 1 to 5.
/// </summary>
public class TableItemEnchantDisassemleData
{
    public int iReinforcePrice;
    public int iDismantlePrice;
    public int iEnchantMaterialKey;

    // 레벨 1 ~ 5 (인덱스 0 ~ 4)
    public List<ReinforceDisassembleInfo> reinforceDisassembleInfos = new List<ReinforceDisassembleInfo>();

    public TableItemEnchantDisassemleData(ReadEnchantDisassembleData data)
    {
        iReinforcePrice = data.ReinforcePrice;
        iDismantlePrice = data.DismantlePrice;
        iEnchantMaterialKey = data.EnchantMaterialKey;

        // Level 1 is where an item starts, so it needs no material and adds no stat.
        reinforceDisassembleInfos.Add(new ReinforceDisassembleInfo(1, 0, data.DismantleItemObtain1, 0));
        reinforceDisassembleInfos.Add(new ReinforceDisassembleInfo(2, data.ReinforceMaterialNeed_2, data.DismantleItemObtain2, data.StatModifier2));
        reinforceDisassembleInfos.Add(new ReinforceDisassembleInfo(3, data.ReinforceMaterialNeed_3, data.DismantleItemObtain3, data.StatModifier3));
        reinforceDisassembleInfos.Add(new ReinforceDisassembleInfo(4, data.ReinforceMaterialNeed_4, data.DismantleItemObtain4, data.StatModifier4));
        reinforceDisassembleInfos.Add(new ReinforceDisassembleInfo(5, data.ReinforceMaterialNeed_5, data.DismantleItemObtain5, data.StatModifier5));
    }

    // 레벨의 정보 (1 ~ 5 밖이면 null)
    public ReinforceDisassembleInfo Get_Info(int enchantLevel)
    {
        if (enchantLevel < 1 || enchantLevel > reinforceDisassembleInfos.Count) return null;
        return reinforceDisassembleInfos[enchantLevel - 1];
    }
}

/// <summary>
/// One enchant level: the material it takes to reach it from the level below, the material a
/// disassembled item at this level gives back, and the stat gained on reaching it.
/// </summary>
public class ReinforceDisassembleInfo
{
    public int iEnchantLevel;
    public int iReinforceMaterialNeed;
    public int iDismantleItemObtain;
    public int iStatModifier;

    public ReinforceDisassembleInfo(int enchantLevel, int reinforceMaterialNeed, int dismantleItemObtain, int statModifier)
    {
        iEnchantLevel = enchantLevel;
        iReinforceMaterialNeed = reinforceMaterialNeed;
        iDismantleItemObtain = dismantleItemObtain;
        iStatModifier = statModifier;
    }
}
