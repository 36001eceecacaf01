/*
 * Drives the settings panel. Refresh_Popup caches the UserData and syncs the sound toggles, the
 * quality label and the language label. Each button changes UserData, applies the change to the
 * engine or to on-screen text, and then refreshes the matching label.
 */
using TABLE;
using UnityEngine;

public class ProfileOption : MonoBehaviour {

    #region Option Variables
    [Header("그래픽 퀼리티")]
    [SerializeField] UILabel quilityLabel;
    [Header("언어 설정")]
    [SerializeField] UILabel languageLabel;
    [Header("사운드 토글 버튼")]
    [SerializeField] UIToggle soundOn;
    [SerializeField] UIToggle soundOff;

    /// <summary>
    /// Set only in Refresh_Popup, so the buttons expect the panel to have been opened first.
    /// </summary>
    UserData userData; // 유저 설정 데이터
    #endregion

    #region Option Method

    /// <summary>
    /// 설정 새로고침
    /// </summary>
    public void Refresh_Popup()
    {
        gameObject.SetActive(true);
        userData = ItemDB.Get_UserData();
        Refresh_Sound();
        Refresh_Quality();
        Refresh_Language();
    }

    private void Refresh_Sound()
    {
        // Mute state is read from the listener volume, not from UserData, so the toggles show what
        // Progress_Mute and Progress_UnMute did to the volume.
        bool    isMute = AudioListener.volume <= 0;
        soundOn.Set(!isMute, !isMute);
        soundOff.Set(isMute, isMute);
    }

    private void Refresh_Quality()
    {
        // 현재 설셩 데이터에 저장되어있는 것으로 라벨 갱신
        switch (userData.Get_GraphicQuality()) {
            // Values other than 0, 1 and 2 leave the label's key unchanged.
            case 0:
                quilityLabel.TextKey = 60002287;
                break;
            case 1:
                quilityLabel.TextKey = 60002286;
                break;
            case 2:
                quilityLabel.TextKey = 60002285;
                break;
        }
    }

    private void Refresh_Language()
    {
        // One fixed key is looked up in the selected language, so the label shows that language's
        // own text for the key.
        languageLabel.text = TableManager.GetInstance().Get_LocalizationText(60002292, userData.Get_Language());
    }

    public void Button_PrevQuilty()
    {
        userData.Progress_QualityDown();
        // The stored index is what goes to the engine, so the saved quality and the applied
        // quality stay equal.
        QualitySettings.SetQualityLevel(userData.Get_GraphicQuality(), true);

        Refresh_Quality();
    }

    public void Button_NextQuility()
    {
        userData.Progress_QualityUp();
        QualitySettings.SetQualityLevel(userData.Get_GraphicQuality(), true);

        Refresh_Quality();
    }

    public void Button_PrevLanguage()
    {
        userData.Progress_PrevLanguage();
        // Listeners are told of the new language first, then each active LocalizeText found in the
        // scene is rewritten, and finally this panel's own label.
        DelegateEvent.Refresh_LocalText(userData.Get_Language());

        //하이어라기에 있는 LocalizeText를 찾아옴.
        LocalizeText[] texts = FindObjectsOfType<LocalizeText>();

        //TextKey에 따라 로컬라이징된 스트링값을 찾아서
        //Text필드에 입력시킴.
        for (int i = 0; i < texts.Length; i++) {
            texts[i].Progress_ChangeText(userData.Get_Language());
        }

        Refresh_Language();
    }

    public void Button_NextLanguage()
    {
        userData.Progress_NextLanguage();
        // Same steps as Button_PrevLanguage, moving in the other direction.
        DelegateEvent.Refresh_LocalText(userData.Get_Language());
        //하이어라기에 있는 LocalizeText를 찾아옴.
        LocalizeText[] texts = FindObjectsOfType<LocalizeText>();

        //TextKey에 따라 로컬라이징된 스트링값을 찾아서
        //Text필드에 입력시킴.
        for (int i = 0; i < texts.Length; i++) {
            texts[i].Progress_ChangeText(userData.Get_Language());
        }

        Refresh_Language();
    }

    public void Button_SoundOn()
    {
        userData.Progress_UnMute();
        Refresh_Sound();
    }

    public void Button_SoundOff()
    {
        userData.Progress_Mute();
        Refresh_Sound();
    }

    public void Button_WEBSite()
    {
        // 게임 페이스북 페이지로 이동
        Application.OpenURL("https://social.example/game-page/");
    }

    public void Button_PrivacyPolicy()
    {
        // 버튼이름을 프라이버시로 지어 놨지만, 실제로는 회사 홈페이지로 연결됨.
        Application.OpenURL("https://www.company.example/");
    }

    /// <summary>
    /// 캐릭터 설정 닫기
    /// </summary>
    public void Button_Close()
    {
        gameObject.SetActive(false);
    }
    #endregion
}
