/*
 * Hosts the five profile tabs. Each tab button plays the click sound, closes the other four panels
 * and then refreshes the chosen one, which also shows it, so only one panel stays open. The
 * new-mail and new-achievement markers are set from CharacterDB when the popup opens and are
 * hidden once their tab is visited.
 */
using UnityEngine;


public class ProfilePopup : MonoBehaviour
{

    #region Profile Popup Variables
    // 새 우편이나 새 업적을 획득했다는 느낌표
    [Header("새로운 정보 표시")]
    [SerializeField] GameObject newMail;
    [SerializeField] GameObject newAchievement;

    // 프로필 페이지 분할 스크립트
    [Header("프로필 팝업 필드 할당 부분")]
    [SerializeField] ProfileInfo profileInfo;
    [SerializeField] ProfileMailBox profileMailBox;
    [SerializeField] ProfileAchievement profileAchievement;
    [SerializeField] ProfileStatistics profileStatistics;
    [SerializeField] ProfileOption profileOption;

    [SerializeField] UIToggle infoToggle; // 캐릭터 정보
    #endregion


    #region Profile Popup Methods

    /// <summary>
    /// 캐릭터 프로필 선택 팝업 표시
    /// </summary>
    public void Show_ProfilePopup()
    {
        gameObject.SetActive(true);
        // Both markers are recomputed each time the popup opens, so a marker hidden earlier comes
        // back if the data still reports something new.
        newMail.SetActive(ItemDB.Get_CharacterDB().Check_NewMail());
        newAchievement.SetActive(ItemDB.Get_CharacterDB().Check_NewAchievement());

        // Opening always starts on the info tab, which also plays the click sound.
        Button_Info();
    }

    /// <summary>
    /// 정보 버튼
    /// </summary>
    public void Button_Info()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        // Start is called directly before Set forces the info toggle on.
        infoToggle.Start();
        infoToggle.Set(true, false);
        profileMailBox.Button_Close();
        profileAchievement.Button_Close();
        profileStatistics.Button_Close();
        profileOption.Button_Close();
        profileInfo.Refresh_Popup();
    }

    public void Button_MailBox()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        profileInfo.Button_Close();
        profileAchievement.Button_Close();
        profileStatistics.Button_Close();
        profileOption.Button_Close();
        // The mail list is reloaded each time this tab opens, so mail received in the meantime is
        // shown.
        profileMailBox.Refresh_Popup();

        // 메일 확인시 NEW를 False
        newMail.SetActive(false);
    }

    public void Button_Achievement()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        profileInfo.Button_Close();
        profileStatistics.Button_Close();
        profileOption.Button_Close();
        profileMailBox.Button_Close();
        profileAchievement.Refresh_Popup();

        // 업적제 확인시 NEW를 False
        newAchievement.SetActive(false);
    }

    public void Button_Statistics()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        profileInfo.Button_Close();
        profileAchievement.Button_Close();
        profileOption.Button_Close();
        profileMailBox.Button_Close();
        profileStatistics.Refresh_Popup();
    }

    public void Button_Option()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        profileInfo.Button_Close();
        profileStatistics.Button_Close();
        profileAchievement.Button_Close();
        profileMailBox.Button_Close();
        profileOption.Refresh_Popup();
    }

    /// <summary>
    /// 캐릭터 프로필 선택 팝업 닫기
    /// </summary>
    public void Button_Close()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        // Only the container is hidden. Sub-panels keep their state until the next
        // Show_ProfilePopup resets the view to the info tab.
        gameObject.SetActive(false);
    }
    #endregion
}
