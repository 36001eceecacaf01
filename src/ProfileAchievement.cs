using TABLE;
using UnityEngine;


// 프로필 메뉴에서 '업적' 을 누를 때 나오는 팝업
// 유저는 얻을 수 있는 업적과 진행하고 있는 업적의 정보를 볼 수 있음.
public class ProfileAchievement : MonoBehaviour {

    #region Archievement Variables
    [Header("업적 프리펩 리스트")]
    [SerializeField] AchievementPrefab[] achievementPrefabs; // 업적 프리펩들
    #endregion

    #region Achievement Methods

    /// <summary>
    /// 업적 팝업 표시
    /// </summary>
    public void Refresh_Popup()
    {
        gameObject.SetActive(true);
        Refresh_AchievementPrefabs();
    }

    /// <summary>
    /// 업적 데이터를 새로 갱신
    /// </summary>
    void Refresh_AchievementPrefabs()
    {
        // 캐릭터 데이터베이스에서 업적 데이터를 가져옴
        CharacterDB db = ItemDB.Get_CharacterDB();

        // Opening the popup clears the achievement dirty flag.
        db.Set_AchievementDirty(false);

        // Each prefab reads its own entry from the same db.
        for (int i = 0; i < achievementPrefabs.Length; i++)
        {
            // 현재 업적 DB에서 i번째에 해당하는 데이터를 찾아서 넣어줌.
            achievementPrefabs[i].Refresh_PrefabInfo(db);
        }
    }
    /// <summary>
    /// 캐릭터 프로필 선택 팝업 닫기
    /// </summary>
    public void Button_Close()
    {
        gameObject.SetActive(false);
    }
    #endregion
}
