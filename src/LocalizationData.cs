using System.Collections.Generic;

/// <summary>
/// One row of the localization table (Data/LocalizationText): a text in every language. It is
/// looked up by id, the row's ItemID (an item id such as 10111111 for gold, or a text key such as
/// 60002262), which is the number the game passes as a text key.
/// </summary>
public class LocalizationData
{
    public readonly int id;
    public readonly int textID;

    private Dictionary<ELANGUAGE, string> dicText = new Dictionary<ELANGUAGE, string>();

    public LocalizationData(int itemID, int textID)
    {
        this.id = itemID;
        this.textID = textID;
    }

    // 언어별 텍스트 등록 (없는 텍스트는 빈 문자열)
    public void Progress_AddText(ELANGUAGE language, string text)
    {
        dicText[language] = text ?? string.Empty;
    }

    /// <summary>
    /// The text in the player's current language.
    /// </summary>
    public string Get_LocalizationText()
    {
        return Get_LocalizationText(GlobalDataManager.GetInstance().Get_Language());
    }

    /// <summary>
    /// The text in the given language; a language the row has no text for gives the empty string.
    /// </summary>
    public string Get_LocalizationText(ELANGUAGE language)
    {
        string text;
        if (dicText.TryGetValue(language, out text)) return text;
        return string.Empty;
    }
}

/// <summary>
/// Named localization keys; KEY_nnnn is the UI text 6000nnnn.
/// </summary>
public static class LocalizationKey
{
    public const int KEY_2372 = 60002372;
}
