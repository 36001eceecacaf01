/// <summary>
/// The statistics key a race result counts under (ResultUI).
/// </summary>
public static partial class ExtensionMethod
{
    // 일반 레이스: 순위별 (상위 키 KEY_RACE_TOTAL), 끝까지 달리지 않은 레이스는 Drop
    public static E_STATISTICS_KEY Get_RaceResultStatisticsKey(this ResultRank rank)
    {
        switch (rank)
        {
            case ResultRank.Rank_1ST: return E_STATISTICS_KEY.KEY_RACE_1st;
            case ResultRank.Rank_2ST: return E_STATISTICS_KEY.KEY_RACE_2nd;
            case ResultRank.Rank_3ST: return E_STATISTICS_KEY.KEY_RACE_3rd;
            case ResultRank.Rank_4ST: return E_STATISTICS_KEY.KEY_RACE_4th;
            case ResultRank.Rank_Retire: return E_STATISTICS_KEY.KEY_RACE_Retier;
        }
        return E_STATISTICS_KEY.KEY_RACE_Drop;
    }

    // 월드 그랑프리: 1위만 승리 (상위 키 KEY_WGP_TOTAL)
    public static E_STATISTICS_KEY Get_WGPResultStatisticsKey(this ResultRank rank)
    {
        return rank == ResultRank.Rank_1ST ? E_STATISTICS_KEY.KEY_WGP_WIN : E_STATISTICS_KEY.KEY_WGP_LOSE;
    }
}
