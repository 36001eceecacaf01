/*
 * Writes the office, gym and home task counters from the CharacterDB passed in to their three
 * labels, casting each to int before display. Unlike the other statistics panels, it does not keep
 * the CharacterDB.
 */
using UnityEngine;

public class StatisticsTask : MonoBehaviour {
    
    [SerializeField] UILabel officeCount;
    [SerializeField] UILabel gymCount;
    [SerializeField] UILabel homeCount;

    public void Refresh_Info(CharacterDB charDB)
    {
        var count = (int)charDB.Get_StatisticsData(E_STATISTICS_KEY.KEY_TASK_OFFICE);
        officeCount.text = count.ToString();

        count = (int)charDB.Get_StatisticsData(E_STATISTICS_KEY.KEY_TASK_GYM);
        gymCount.text = count.ToString();

        count = (int)charDB.Get_StatisticsData(E_STATISTICS_KEY.KEY_TASK_HOME);
        homeCount.text = count.ToString();
    }

}
