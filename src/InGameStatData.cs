/// <summary>
/// The race stats for one stat index (Data/IndexPerInGameStat), or, built from a character, the
/// race stats the character rides with.
/// </summary>
public class InGameStatData
{
    public int iIndex;
    public float bikeTopSpeed;      // 최고 속도
    public float ZTH;               // 제로백
    public int runTopSpeed;         // 달리기 속도
    public float jumpPower;         // 점프 힘
    public float maxPower;          // 최대 부스터
    public float powerCharge;       // 부스터 충전

    public InGameStatData()
    {
    }

    /// <summary>
    /// Each stat's index is the character's own table index plus its wear and bike stat, the same
    /// total the inventory gauges show (AI rows give the same total as one index). Each stat is
    /// then read from its column of that index's row.
    /// </summary>
    public InGameStatData(CharacterDB characterDB)
    {
        bikeTopSpeed = Get_TableData(characterDB, CHAR_STAT.SPEED).bikeTopSpeed;
        ZTH = Get_TableData(characterDB, CHAR_STAT.ZEROTOHUNDRED).ZTH;
        runTopSpeed = Get_TableData(characterDB, CHAR_STAT.RUNSPEED).runTopSpeed;
        jumpPower = Get_TableData(characterDB, CHAR_STAT.JUMP).jumpPower;
        maxPower = Get_TableData(characterDB, CHAR_STAT.TOTALPOWER).maxPower;
        powerCharge = Get_TableData(characterDB, CHAR_STAT.POWERCHARGE).powerCharge;
    }

    /// <summary>
    /// An index past either end of the table reads the nearest row, so a stat total beyond the
    /// table still rides with the top (or bottom) row.
    /// </summary>
    private static InGameStatData Get_TableData(CharacterDB characterDB, CHAR_STAT stat)
    {
        int index = characterDB.Get_CharacterStatTableIndex(stat) + characterDB.Get_WearStat(stat) + characterDB.Get_BikeStat(stat);

        TableManager tableManager = TableManager.GetInstance();
        InGameStatData data = tableManager.GetLvInGameStatData(index);
        if (data != null) return data;

        InGameStatData nearest = null;
        foreach (var row in tableManager.dicLvPerInGameStatData.Values)
        {
            if (nearest == null || System.Math.Abs(row.iIndex - index) < System.Math.Abs(nearest.iIndex - index))
            {
                nearest = row;
            }
        }
        return nearest ?? new InGameStatData();
    }
}
