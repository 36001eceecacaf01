using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The home street's random boxes: the five box slots (RandomBoxObj, slot 0 first) show the
/// character's boxes, a locked or counting box opens its HUD (unlock, skip with gems or an ad), a
/// ready box opens the box popup that gives its rewards.
/// </summary>
public partial class HomeScene
{
    [Header("랜덤 박스 (거리의 칸 0 ~ 4, HUD, 여는 팝업)")]
    [SerializeField] private RandomBoxObj[] randomBoxObjs;
    [SerializeField] private RandomBoxHUD randomBoxHUD;
    [SerializeField] private RandomBoxPopup randomBoxPopup;

    /// <summary>
    /// Puts each held box in its slot and hides the empty slots.
    /// </summary>
    public void Progress_RefreshBoxInfo()
    {
        CharacterDB characterDB = ItemDB.Get_CharacterDB();
        if (characterDB == null || randomBoxObjs == null)
        {
            return;
        }

        List<RandomBox> boxes = characterDB.Get_RandomBoxList();
        for (int i = 0; i < randomBoxObjs.Length; i++)
        {
            if (i < boxes.Count)
            {
                randomBoxObjs[i].Refresh_RandomBox(boxes[i]);
                randomBoxObjs[i].gameObject.SetActive(true);
            }
            else
            {
                randomBoxObjs[i].Refresh_RandomBox(null);
            }
        }
    }

    // 박스 HUD (잠금 해제, 스킵)
    public void Progress_RandomBoxHUDPopup(RandomBoxObj boxObj)
    {
        randomBoxHUD.Init_RandomBox(boxObj);
    }

    // 다 열린 박스를 여는 팝업 (열린 HUD 는 닫음)
    public void Progress_BoxOpenPopup(RandomBox randomBox, Material boxMaterial)
    {
        randomBoxHUD.gameObject.SetActive(false);
        randomBoxPopup.Init_RandBox(randomBox, boxMaterial);
    }

    public bool Check_BoxHUDPopupIsActive()
    {
        return randomBoxHUD.gameObject.activeSelf;
    }

    /// <summary>
    /// A popup of the home is open (or the screen is locked by one), so the street's boxes take no
    /// click.
    /// </summary>
    public bool Check_PopupIsActive()
    {
        return Check_ScreenLock()
            || levelUpPopup.gameObject.activeSelf
            || taskRefillPopup.gameObject.activeSelf
            || gemRequirePopup.gameObject.activeSelf
            || gameQuitPopup.gameObject.activeSelf
            || randomBoxHUD.gameObject.activeSelf
            || randomBoxPopup.gameObject.activeSelf;
    }
}
