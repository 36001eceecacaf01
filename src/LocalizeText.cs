/*
 * Fills a UI Text with the localized string for textKey and sets its font from TableManager, once
 * at startup and again whenever Progress_ChangeText is called with a language.
 */
using UnityEngine;

public class LocalizeText : MonoBehaviour
{
    [SerializeField]
    UnityEngine.UI.Text unityText = null;
    [SerializeField]
    int textKey = 0;
    // Use this for initialization
    private void Start()
    {
        if (unityText == null)
        {
            unityText = GetComponent<UnityEngine.UI.Text>();
        }

        // A key of 0 leaves the text as it is but still applies the font; literal backslash-n
        // pairs in table text become real line breaks.
        if (textKey != 0)
        {
            unityText.text = TableManager.GetInstance().Get_LocalizationText(textKey).Replace("\\n", "\n");
        }
        unityText.font = TableManager.GetInstance().Get_FontData();
    }
    public void Progress_ChangeText(ELANGUAGE language)
    {
        // Unlike Start, a key of 0 here also skips the font change.
        if (textKey == 0)
        {
            return;
        }

        unityText.text = TableManager.GetInstance().Get_LocalizationText(textKey, language).Replace("\\n", "\n");
        unityText.font = TableManager.GetInstance().Get_FontData(language);
    }
}
