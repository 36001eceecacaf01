/*
 * Popup that lets the player pick between two game-center entries, trick and slarum, with the left
 * and right keys, then close it with O or Square. The selection lives in eType, and RefreshType
 * turns it into sprite highlights by giving the chosen entry the _on sprite. While the popup is
 * enabled it locks the parent scene's screen and shows a popup-specific key guide. It restores
 * both when disabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameCenterSelectPoup : PopupBase
{
    public GameObject objKeyInfo;
    public GameObject objKeyPopupInfo;
    public GameObject objTrick;
    public GameObject objSlarum;
    /// <summary>
    /// Current selection. It starts as trick in Awake and changes only through the left and right
    /// keys.
    /// </summary>
    private GAMECENTER_TYPE eType;

    #region UnityFunctions
    public override void Awake()
    {
        eType = GAMECENTER_TYPE.GAMECENTER_TRICK;
        RefreshType();
    }
    public override void OnEnable()
    {
        // Needs mParentScene assigned, since the lock is set through it on every enable.
        mParentScene.ScreenLock = true;
        objKeyInfo.SetActive(false);
        objKeyPopupInfo.SetActive(true);

    }
    public override void OnDisable()
    {
        mParentScene.ScreenLock = false;
        objKeyInfo.SetActive(true);
        objKeyPopupInfo.SetActive(false);

    }
    #endregion

    /// <summary>
    /// Waits one second before hiding the popup. Hiding it runs OnDisable, which releases the
    /// screen lock and restores the normal key guide.
    /// </summary>
    private System.Collections.IEnumerator PageOff()
    {
        yield return new WaitForSeconds(1.0f);
        this.gameObject.SetActive(false);
    }

    public void RefreshType()
    {
        // Any other eType value leaves both sprites as they were.
        if (eType == GAMECENTER_TYPE.GAMECENTER_TRICK)
        {
            objTrick.GetComponent<UISprite>().spriteName = "Gcenter1_merchin01_on";
            objSlarum.GetComponent<UISprite>().spriteName = "Gcenter1_merchin02";
        }
        else if (eType == GAMECENTER_TYPE.GAMECENTER_SLARUM)
        {
            objTrick.GetComponent<UISprite>().spriteName = "Gcenter1_merchin01";
            objSlarum.GetComponent<UISprite>().spriteName = "Gcenter1_merchin02_on";
        }
    }
    #region Interface
    public override void Progress_EventStart(PSKEY_LIST eKey)
    {
        // Up and down also reach PS4UDRL. They leave eType unchanged but still redraw the sprites.
        if (eKey == PSKEY_LIST.PSKEY_UP ||
            eKey == PSKEY_LIST.PSKEY_DOWN ||
            eKey == PSKEY_LIST.PSKEY_RIGHT ||
            eKey == PSKEY_LIST.PSKEY_LEFT)
        {
            PS4UDRL(eKey);
            return;
        }

        if (eKey == PSKEY_LIST.PSKEY_R1)
        {
            PS4R1();
            return;
        }
        if (eKey == PSKEY_LIST.PSKEY_L1)
        {
            PS4L1();
            return;
        }

        if (eKey == PSKEY_LIST.PSKEY_O)
        {
            PS4O();
            return;
        }
        if (eKey == PSKEY_LIST.PSKEY_X)
        {
            PS4X();
            return;
        }

        if (eKey == PSKEY_LIST.PSKEY_TRIANGLE)
        {
            PS4Triangle();
            return;
        }
        if (eKey == PSKEY_LIST.PSKEY_SQUARE)
        {
            PS4Square();
            return;
        }

    }
    public override void PS4UDRL(PSKEY_LIST eKey)
    {
        if (eKey == PSKEY_LIST.PSKEY_RIGHT)
        {
            eType = GAMECENTER_TYPE.GAMECENTER_SLARUM;
        }
        else if (eKey == PSKEY_LIST.PSKEY_LEFT)
        {
            eType = GAMECENTER_TYPE.GAMECENTER_TRICK;
        }
        RefreshType();

    }
    public override void PS4R1() { }
    public override void PS4L1() { }
    public override void PS4R2() { }
    public override void PS4L2() { }
    public override void PS4O()
    {
        StartCoroutine(PageOff());
    }
    public override void PS4X() { }
    public override void PS4Square()
    {
        StartCoroutine(PageOff());
    }
    public override void PS4Triangle() { }
    #endregion
}
