/*
 * Shows the statistics panel and refreshes its five sections. Four sections read one shared
 * CharacterDB passed to them, while the free-mode section refreshes its best time without it.
 */
using TABLE;
using UnityEngine;

public class ProfileStatistics : MonoBehaviour {
    #region Statistics Variables
    #region Statistics variable // 통계 스크립트 변수
    [Header("통계 관리 스크립트들")]
    [SerializeField] StatisticsRace statisticsRace;
    [SerializeField] StatisticsWGP statisticsWGP;
    [SerializeField] StatisticsSkill statisticsSkill;
    [SerializeField] StatisticsTask statisticsTask;
    [SerializeField] StatisticsFreeMode statisticsFreeMode;

    #endregion
    #endregion

    #region Statistics Method

    /// <summary>
    /// 프로필 스테이터스 새로고침
    /// </summary>
    public void Refresh_Popup()
    {
        gameObject.SetActive(true);

        // Fetched once, so all four sections render from the same CharacterDB.
        CharacterDB db = ItemDB.Get_CharacterDB();

        statisticsRace.Refresh_Info(db);
        statisticsWGP.Refresh_Info(db);
        statisticsSkill.Refresh_Info(db);
        statisticsTask.Refresh_Info(db);
        statisticsFreeMode.Refresh_BestTime();
    }

    /// <summary>
    /// 캐릭터 프로필 선택 닫기
    /// </summary>
    public void Button_Close()
    {
        gameObject.SetActive(false);
    }
    #endregion
}
