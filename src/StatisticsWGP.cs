/*
 * Shows the World Grand Prix total count, the win percentage with one decimal, and a win ring
 * drawn over a full lose ring. Both rates use wins over the total and are 0 when the total is 0; 2
 * wins out of 5 gives a fill of 0.4 and 40.0%.
 */
using UnityEngine;

public class StatisticsWGP : MonoBehaviour {

    [SerializeField] UILabel totalCount;

    [SerializeField] UILabel winRate;

    [SerializeField] UISprite circleWin;
    [SerializeField] UISprite circleLose;

    CharacterDB charDB;

    public void Refresh_Info(CharacterDB tCharDB)
    {
        charDB = tCharDB;
        var readTotalCount = (int)charDB.Get_StatisticsData(E_STATISTICS_KEY.KEY_WGP_TOTAL);

        var circleRate = Get_CircleRate(E_STATISTICS_KEY.KEY_WGP_WIN, readTotalCount);

        totalCount.text = readTotalCount.ToString();
        winRate.text = string.Format("{0:f1}%", Get_WinRate(readTotalCount));
        circleWin.fillAmount = circleRate;
        circleLose.fillAmount = 1f;
    }

    float Get_WinRate(int totalRace)
    {
        var win = (int)charDB.Get_StatisticsData(E_STATISTICS_KEY.KEY_WGP_WIN);

        if (totalRace == 0)
            return 0f;

        return (float)win / (float)totalRace * 100;
    }

    /// <summary>
    /// Returns a 0 to 1 fill for the win ring; it is the same ratio as Get_WinRate, without the
    /// factor of 100.
    /// </summary>
    float Get_CircleRate(E_STATISTICS_KEY key, int totalCount)
    {
        if (totalCount == 0)
            return 0;

        return charDB.Get_StatisticsData(key) / (float)totalCount;
    }

}
