using System.Collections.Generic;

/// <summary>
/// One item: the row of the item table (Data/ItemData) and, for an item the player owns, that
/// copy's own state (uID, enchant level and progress, new mark). The table's own rows keep the
/// owned-state fields at their defaults.
/// </summary>
[System.Serializable]
public partial class ItemData
{
    #region Table
    public int itemID;
    public int itemNameTextID;      // 이름 텍스트 ID (TextData)
    public int itemDescTextID;      // 설명 텍스트 ID (TextData)
    public int lookOutInfo;         // 룩아웃 ID (ItemLookOutData)
    public int iconInfo;
    public int iRestrictionLv;      // 착용 제한 레벨
    public ITEM_GRADE itemGrade;
    public int fixPrice;
    public int maxDurabilityVal;
    public int maxEnchantVal;       // 최대 강화 단계
    public string itemKey;
    public ITEM_TYPE itemType;

    // 능력치 (스탯 아이템 ID, 값), 데이터 열 순서대로
    public List<ItemAttributeInfo> attributeList = new List<ItemAttributeInfo>();
    #endregion

    #region Owned item
    public int uID;                 // 보유 아이템 UID
    public int curEnchantVal;       // 현재 강화 단계 (1 ~ maxEnchantVal)
    public int enchantCount;        // 다음 단계까지 넣은 강화 재료 수
    public bool isNew;              // 새로 얻은 아이템 표시
    #endregion

    public List<ItemAttributeInfo> Get_StatList()
    {
        return attributeList;
    }

    /// <summary>
    /// The item's main stat, its first attribute, with every enchant level's gain added: the value
    /// of the first attribute plus the stat modifiers of levels up to curEnchantVal. No attribute
    /// gives 0.
    /// </summary>
    public int Get_FinalStat()
    {
        if (attributeList.Count == 0) return 0;
        return attributeList[0].statValue + Get_EnchantStat();
    }

    /// <summary>
    /// The item's value for one character stat: the sum of its attributes with that stat key, plus
    /// the enchant gain when the stat is the item's main (first) attribute.
    /// </summary>
    public int Get_Stat(CHAR_STAT statKey)
    {
        int stat = 0;
        for (int i = 0; i < attributeList.Count; i++)
        {
            if (attributeList[i].statKey == (int)statKey)
            {
                stat += attributeList[i].statValue;
            }
        }

        if (attributeList.Count > 0 && attributeList[0].statKey == (int)statKey)
        {
            stat += Get_EnchantStat();
        }
        return stat;
    }

    /// <summary>
    /// Materials needed to reach the next enchant level from the current one.
    /// </summary>
    public int Get_UpgradeNeedTotalAmount()
    {
        return TableManager.GetInstance().Get_UpgradeNeedMaterialAmount(this);
    }

    /// <summary>
    /// The statistic counted when an item of this grade reaches its top enchant; NONE for an item
    /// without a grade.
    /// </summary>
    public E_STATISTICS_KEY Get_MaxEnchantStatisticsType()
    {
        switch (itemGrade)
        {
            case ITEM_GRADE.D: return E_STATISTICS_KEY.KEY_ITEM_D_MAX_ENCHANT;
            case ITEM_GRADE.C: return E_STATISTICS_KEY.KEY_ITEM_C_MAX_ENCHANT;
            case ITEM_GRADE.B: return E_STATISTICS_KEY.KEY_ITEM_B_MAX_ENCHANT;
            case ITEM_GRADE.A: return E_STATISTICS_KEY.KEY_ITEM_A_MAX_ENCHANT;
            case ITEM_GRADE.S: return E_STATISTICS_KEY.KEY_ITEM_S_MAX_ENCHANT;
            case ITEM_GRADE.SS: return E_STATISTICS_KEY.KEY_ITEM_SS_MAX_ENCHANT;
        }
        return E_STATISTICS_KEY.NONE;
    }

    // 강화로 오른 능력치 합 (각 단계에서 오르는 값의 합, 세트는 0)
    private int Get_EnchantStat()
    {
        TableManager tableManager = TableManager.GetInstance();
        int stat = 0;
        for (int level = 1; level <= curEnchantVal; level++)
        {
            stat += tableManager.Get_UpgradeAddStat(itemGrade, itemType, level);
        }
        return stat;
    }
}

/// <summary>
/// One attribute of an item: the stat, named by its stat item's id (e.g. 20800001 top speed, the
/// values of CHAR_STAT), and the amount.
/// </summary>
[System.Serializable]
public class ItemAttributeInfo
{
    public int statKey;
    public int statValue;
}
