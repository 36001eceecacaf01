/*
 * Shows total skill uses, the success percentage, and a success ring drawn over a full lose ring.
 * The success fill is successes divided by uses, and both rates are 0 when there are no uses. For
 * example, 3 successes out of 8 uses gives a fill of 0.375 and a label of 37.5%.
 */
using UnityEngine;

public class StatisticsSkill : MonoBehaviour {

    [SerializeField] UILabel totalCount;
    [SerializeField] UILabel successCount;
    [SerializeField] UISprite successCircle;
    [SerializeField] UISprite loseCircle;

    CharacterDB charDB;

    public void Refresh_Info(CharacterDB tCharDB)
    {
        charDB = tCharDB;
        var readTotalCount = (int)charDB.Get_StatisticsData(E_STATISTICS_KEY.KEY_SKILL_USE_TOTAL);

        var circleRate1 = Get_CircleRate(E_STATISTICS_KEY.KEY_SKILL_SUCCES, readTotalCount);

        totalCount.text = readTotalCount.ToString();
        successCount.text = string.Format("{0:f1}%", Get_SuccesRate(readTotalCount));

        successCircle.fillAmount = circleRate1;
        loseCircle.fillAmount = 1f;
    }

    float Get_CircleRate(E_STATISTICS_KEY key, int totalSkillTry)
    {
        if (totalSkillTry == 0)
            return 0;

        return charDB.Get_StatisticsData(key) / (float)totalSkillTry;
    }

    float Get_SuccesRate(int totalSkillTry)
    {
        var success = (int)charDB.Get_StatisticsData(E_STATISTICS_KEY.KEY_SKILL_SUCCES);

        if (totalSkillTry == 0)
            return 0f;

        return (float)success / (float)totalSkillTry * 100;
    }
}
