/*
 * Shows the race total, the win rate and a placement ring. Circle fills are cumulative: 1st is its
 * own share, 2nd adds 1st, 3rd adds both, and 4th is always full, so the fills act as running
 * totals of the placement shares.
 */
using UnityEngine;

public class StatisticsRace : MonoBehaviour {

    [Header("레이스 카운트")]
    [SerializeField] UILabel totalCount;

    [Header("승리 비율")]
    [SerializeField] UILabel winRate;

    [Header("레이스 서클")]
    [SerializeField] UISprite circle1st;
    [SerializeField] UISprite circle2nd;
    [SerializeField] UISprite circle3rd;
    [SerializeField] UISprite circle4th;

    CharacterDB charDB;

    public void Refresh_Info(CharacterDB tCharDB)
    {
        charDB = tCharDB;
        var readTotalCount = (int)charDB.Get_StatisticsData(E_STATISTICS_KEY.KEY_RACE_TOTAL);

        var circleRate1 = Get_CircleRate(E_STATISTICS_KEY.KEY_RACE_1st, readTotalCount);
        // With 10 races made up of 4 firsts, 3 seconds and 2 thirds, the fills are 0.4, 0.7, 0.9
        // and 1.
        var circleRate2 = Get_CircleRate(E_STATISTICS_KEY.KEY_RACE_2nd, readTotalCount) + circleRate1;
        var circleRate3 = Get_CircleRate(E_STATISTICS_KEY.KEY_RACE_3rd, readTotalCount) + circleRate2;
        
        totalCount.text = readTotalCount.ToString();
        winRate.text = string.Format("{0:f1}%", Get_WinRate(readTotalCount));

        circle1st.fillAmount = circleRate1;
        circle2nd.fillAmount = circleRate2;
        circle3rd.fillAmount = circleRate3;
        circle4th.fillAmount = 1f;
    }

    float Get_WinRate(int totalRace)
    {
        var win = (int)charDB.Get_StatisticsData(E_STATISTICS_KEY.KEY_RACE_1st);

        // With no races the rate is 0 instead of a division by zero; otherwise 4 wins of 10 gives
        // 40, shown as 40.0%.
        if (totalRace == 0)
            return 0f;
        
        return (float)win/(float)totalRace*100;
    }

    float Get_CircleRate(E_STATISTICS_KEY key, int totalCount)
    {
        // Each share is 0 when there are no races, so every cumulative fill except 4th stays
        // empty.
        if (totalCount == 0)
            return 0;

        return charDB.Get_StatisticsData(key) / (float)totalCount;
    }
}
