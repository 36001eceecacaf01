/// <summary>
/// Counting a statistic from the game's play (enchants, races, skills, ads...).
/// </summary>
public partial class CharacterDB
{
    // 통계 값 추가 (상위 키에도 더해짐) 후 저장
    public void Add_StatisticsValue(E_STATISTICS_KEY key, int value)
    {
        Progress_AddStatistics(key, value);
        ItemDB.Progress_Save();
    }
}
