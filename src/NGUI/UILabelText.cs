using System.Collections.Generic;

/// <summary>
/// The game's own addition to NGUI's label: text by a localisation key of the text table, in the
/// player's language and its font, optionally formatted, and refreshed when the language changes.
/// A label that is given a key follows the language from then on.
/// </summary>
public partial class UILabel
{
    int textKey;
    string textFormat;
    object[] formatArgs;

    /// <summary>
    /// Shows the table text of the key; key 0 leaves the text as it is.
    /// </summary>
    public int TextKey
    {
        get { return textKey; }
        set
        {
            textKey = value;
            textFormat = null;
            formatArgs = null;
            Progress_AddEvent();
            Refresh_LocalText(GlobalDataManager.GetInstance().Get_Language());
        }
    }

    /// <summary>
    /// The format gets the key's table text as {0} and the arguments after it as {1}, {2}...
    /// </summary>
    public void Set_TextFormat(string format, int key, List<object> args)
    {
        var all = new List<object>();
        all.Add(null);
        all.AddRange(args);
        textKey = key;
        textFormat = format;
        formatArgs = all.ToArray();
        Progress_AddEvent();
        Refresh_LocalText(GlobalDataManager.GetInstance().Get_Language());
    }

    /// <summary>
    /// The key's table text is itself the format of the arguments.
    /// </summary>
    public void Set_TextFormat(int key, params object[] args)
    {
        textKey = key;
        textFormat = null;
        formatArgs = args;
        Progress_AddEvent();
        Refresh_LocalText(GlobalDataManager.GetInstance().Get_Language());
    }

    // 현재 언어의 폰트
    public void Refresh_FontType()
    {
        trueTypeFont = TableManager.GetInstance().Get_FontData();
    }

    // 언어가 바뀌면 다시 쓴다
    public void Progress_AddEvent()
    {
        DelegateEvent.e_NotifyInfoLocalization -= Refresh_LocalText;
        DelegateEvent.e_NotifyInfoLocalization += Refresh_LocalText;
    }

    void OnDestroy()
    {
        DelegateEvent.e_NotifyInfoLocalization -= Refresh_LocalText;
    }

    public void Refresh_LocalText(ELANGUAGE language)
    {
        if (textKey == 0) return;

        TableManager table = TableManager.GetInstance();
        string local = table.Get_LocalizationText(textKey, language).Replace("\\n", "\n");
        if (textFormat != null)
        {
            formatArgs[0] = local;
            text = string.Format(textFormat, formatArgs);
        }
        else if (formatArgs != null)
        {
            text = string.Format(local, formatArgs);
        }
        else
        {
            text = local;
        }
        trueTypeFont = table.Get_FontData(language);
    }
}
