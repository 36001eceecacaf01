using UnityEngine;

/// <summary>
/// The home screen's skill popup (the skill tree, opened from the street's skill button) and the
/// error popup it shows when the trick points are short.
/// </summary>
public partial class HomeScene
{
    [Header("스킬")]
    [SerializeField] private SkillPopup skillPopup;
    [SerializeField] private ErrorPopup errorPopup;

    /// <summary>
    /// Opens or closes the skill popup. Its buttons read the character in their Awake and its
    /// OnEnable selects the first of them, so the popup wakes with its script off (the buttons wake
    /// first) and then turns it on: each open shows the current points, selection and level caps.
    /// </summary>
    partial void Show_SkillPopup(bool show)
    {
        skillPopup.enabled = false;
        skillPopup.gameObject.SetActive(show);
        skillPopup.enabled = show;
    }

    // 에러 메세지 팝업 (닫기는 팝업의 버튼)
    public void Progress_ShowErrorPopup(string message)
    {
        errorPopup.ViewErrorPopup(message);
    }
}
