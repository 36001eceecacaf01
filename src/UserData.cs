using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The account's own data, shared by every character: the language, sound and graphic quality
/// settings, the tutorial progress and the characters the player owns. Saved by ItemDB as it is
/// (JsonUtility); each setter saves at once.
/// </summary>
[System.Serializable]
public partial class UserData
{
    // 언어 (NONE 이면 아직 고르지 않음)
    [SerializeField] private ELANGUAGE language = ELANGUAGE.NONE;
    // 음소거
    [SerializeField] private bool isMute = false;
    // 그래픽 퀄리티 (QualitySettings 단계)
    [SerializeField] private int graphicQuality = QualitySettings.GetQualityLevel();

    // 튜토리얼 진행 (ItemDB)
    [SerializeField] internal int tutorialVersion = 0;
    [SerializeField] internal bool isTutorialFinished = false;

    // 보유 캐릭터 (bodyID)
    [SerializeField] internal List<int> ownedCharacterList = new List<int>();

    #region Language

    public ELANGUAGE Get_Language()
    {
        return language;
    }

    public void Set_Language(ELANGUAGE newLanguage)
    {
        language = newLanguage;
        ItemDB.Progress_Save();
    }

    public bool Check_Language(ELANGUAGE checkLanguage)
    {
        return language == checkLanguage;
    }

    /// <summary>
    /// Steps through the languages 1 to the last, wrapping past the end; NONE is skipped, and so is
    /// a language that the localisation table holds no text for in a row (its labels would blank).
    /// </summary>
    public void Progress_NextLanguage()
    {
        int next = (int)language;
        do
        {
            if (++next > Get_LastLanguage()) next = 1;
        }
        while (!Check_TextLanguage((ELANGUAGE)next));
        Set_Language((ELANGUAGE)next);
    }

    public void Progress_PrevLanguage()
    {
        int prev = (int)language;
        do
        {
            if (--prev < 1) prev = Get_LastLanguage();
        }
        while (!Check_TextLanguage((ELANGUAGE)prev));
        Set_Language((ELANGUAGE)prev);
    }

    // 현지화 표의 모든 줄에 그 언어의 글이 있음
    private static bool Check_TextLanguage(ELANGUAGE checkLanguage)
    {
        foreach (LocalizationData data in TableManager.GetInstance().dicLocalizationData.Values)
        {
            if (data.Get_LocalizationText(checkLanguage) == string.Empty) return false;
        }
        return true;
    }

    private static int Get_LastLanguage()
    {
        int last = 0;
        foreach (ELANGUAGE value in System.Enum.GetValues(typeof(ELANGUAGE)))
        {
            if ((int)value > last) last = (int)value;
        }
        return last;
    }

    #endregion

    #region Graphic

    public int Get_GraphicQuality()
    {
        return graphicQuality;
    }

    // 그래픽 퀄리티 한 단계 위로 (최고 단계에서 멈춤)
    public void Progress_QualityUp()
    {
        graphicQuality = System.Math.Min(graphicQuality + 1, QualitySettings.names.Length - 1);
        ItemDB.Progress_Save();
    }

    // 그래픽 퀄리티 한 단계 아래로 (0 에서 멈춤)
    public void Progress_QualityDown()
    {
        graphicQuality = System.Math.Max(graphicQuality - 1, 0);
        ItemDB.Progress_Save();
    }

    #endregion

    #region Sound

    public void Progress_Mute()
    {
        isMute = true;
        AudioListener.volume = 0f;
        ItemDB.Progress_Save();
    }

    public void Progress_UnMute()
    {
        isMute = false;
        AudioListener.volume = 1f;
        ItemDB.Progress_Save();
    }

    #endregion

    /// <summary>
    /// Puts the saved sound and quality settings into effect; ItemDB calls it after loading.
    /// </summary>
    internal void Progress_ApplySettings()
    {
        AudioListener.volume = isMute ? 0f : 1f;
        QualitySettings.SetQualityLevel(graphicQuality, true);
    }
}
