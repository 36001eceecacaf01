/*
 * Drives the popup for one random box slot. Init_RandomBox hides the panel, loads the box's name,
 * sprite and remaining time, and moves the panel to a fixed spot picked by the box's index in the
 * character's box list. It then shows the unlock button if the box is not opening yet, or the skip
 * buttons if it is. While a box is set, Update refreshes the time, gem cost and ad-skip count
 * every frame. Skip and unlock actions change the box through RandomBox and ItemDB, and most of
 * them end with Button_Close; the tutorial state decides which buttons are shown or blocked.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class RandomBoxHUD : MonoBehaviour
{
    private RandomBox myRandomBox;

    [SerializeField] private UILabel boxName;
    [SerializeField] private UISprite boxSprite;
    [SerializeField] private UILabel boxLeftTime;
    [Header("처리 버튼들")]
    [SerializeField] private UILabel gemCostLabel;
    [SerializeField] private UILabel adSkipLabel;

    [Header("처리 버튼들")]
    [SerializeField] private GameObject skipButtons;
    [SerializeField] private GameObject unlockButton;
    [Header("젬으로 열기 버튼")]
    [SerializeField] private GameObject gemSkipObj;

    [Header("막기 버튼들")]
    [SerializeField] private GameObject unlockBlock;
    [SerializeField] private GameObject gemBlock;
    [SerializeField] private GameObject adBlock;

    [Header("튜토리얼용 화살표 Obj")]
    [SerializeField] private GameObject tutoUnlockArrow;
    [Header("튜토리얼용 열기 해제 버튼 Obj")]
    [SerializeField] private GameObject tutoOpenObj;
    [Header("튜토리얼용 팝업 닫기 버튼")]
    [SerializeField] private UIButton closeButton;

    /// <summary>
    /// Update recomputes this every frame, so Progress_GemSkip charges the same cost the label last
    /// showed.
    /// </summary>
    private int gemCost = 0;

    private ShowOptions showOptions;

    private void Update()
    {
        if (myRandomBox != null)
        {
            boxLeftTime.text = myRandomBox.Get_LeftSecondTime();
            gemCost = myRandomBox.Get_BoxOpenGemCost();
            gemCostLabel.text = gemCost.ToString();
            Refresh_ADSkipLabel();


            // This runs every frame while a box is set, so the gem block stays hidden; a gem
            // shortage is handled when the button is pressed, in Progress_GemSkip.
            gemBlock.SetActive(false);
        }
    }

    public void Init_RandomBox(RandomBoxObj newBox)
    {
        // The close button's collider is enabled only after every tutorial is finished, so during
        // the tutorial the popup cannot be dismissed with it.
        closeButton.GetComponent<BoxCollider>().enabled = (ItemDB.Check_TutorialFinished_All());

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        // The panel stays hidden while its content and position are filled in, and it is shown
        // again at the end.
        gameObject.SetActive(false);
        myRandomBox = newBox.Get_RandBox();
        boxName.TextKey = myRandomBox.Get_BoxID();
        boxLeftTime.text = myRandomBox.Get_LeftSecondTime();
        boxSprite.spriteName = TableManager.Get_BoxSprite(myRandomBox.Get_BoxID());

        transform.localPosition = Get_CountPosition();

        if (myRandomBox.Check_IsOpening())
        {
            Init_SkipSetting();
        }

        else
        {
            Init_UnlockSetting();
        }


            gameObject.SetActive(true);
    }

    /// <summary>
    /// Maps the box's index from 0 to 4 to a fixed local position; for example, index 2 gives (31,
    /// 147, 0). Any other index falls through to Vector3.zero.
    /// </summary>
    private Vector3 Get_CountPosition()
    {
        switch (ItemDB.Get_CharacterDB().Get_RandomBoxIndex(myRandomBox))
        {
            case 0:
                return new Vector3(31f, 5f, 0f);

            case 1:
                return new Vector3(31f, 76f, 0f);

            case 2:
                return new Vector3(31f, 147f, 0f);

            case 3:
                return new Vector3(31f, 235f, 0f);

            case 4:
                return new Vector3(31f, 283f, 0f);
        }

        return Vector3.zero;
    }

    private void Init_UnlockSetting()
    {
        skipButtons.SetActive(false);
        unlockButton.SetActive(true);

        bool canUnlock = ItemDB.Get_CharacterDB().randomBoxContainer.Check_CanUnlock();
        // The unlock button is covered when the box container reports that no unlock can start.
        unlockBlock.SetActive(!canUnlock);

        tutoUnlockArrow.SetActive(!ItemDB.Check_TutorialFinished_All());
    }

    private void Init_SkipSetting()
    {
        skipButtons.SetActive(true);
        unlockButton.SetActive(false);

        // During the tutorial only the tutorial open object is offered: gem skip is hidden and ad
        // skip is blocked.
        if (!ItemDB.Check_TutorialFinished_All())
        {
            tutoOpenObj.SetActive(true);
            gemSkipObj.SetActive(false);
            adBlock.SetActive(true);
        }

        else
        {
            gemSkipObj.SetActive(true);
            // Ad skip is blocked once the remaining skip count reaches zero or below.
            adBlock.SetActive(ItemDB.Get_CharacterDB().Get_BoxSkipLeft() <= 0);
        }
    }

    private void Refresh_ADSkipLabel()
    {
        adSkipLabel.text = string.Format("{0} {1}",
            TableManager.GetInstance().Get_LocalizationText(60002239),
            ItemDB.Get_CharacterDB().Get_BoxSkipLeftCount());
    }

    private void Progress_ADSkip()
    {
        // Unity Ads reports the outcome to Progress_ShowResult, which applies the reward and
        // closes the popup.
        showOptions = new ShowOptions { resultCallback = Progress_ShowResult };
        UnityAdsHelper.Instance.Progress_ShowRewardedAd(showOptions);
    }

    private void Progress_GemSkip()
    {
        // The gems are checked before they are spent; if there are too few, nothing is charged and
        // the gem popup opens instead.
        if (ItemDB.Check_EnoughMoneyType(TYPE_KEY.RESOURCE_CASH, gemCost))
        {
            ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_CASH, gemCost);

            // Passes 100000 to Set_Minutes, the same value Button_TutorialOpen uses.
            myRandomBox.Set_Minutes(100000f);

            Button_Close();
        }

        else
        {
            HomeScene.Instance.Init_GemRequirePopup();
        }
    }

    private void Progress_UnLock()
    {
        ItemDB.Get_CharacterDB().randomBoxContainer.Process_OpeningBox(myRandomBox);
        HomeScene.Instance.Progress_RefreshBoxInfo();


        Button_Close();
    }

    /// <summary>
    /// This handler uses the GoogleMobileAds reward signature and applies the same effect as a
    /// finished Unity ad.
    /// </summary>
    void RewardBasedVideo_OnAdRewarded(object sender, Reward e)
    {
        ItemDB.Get_CharacterDB().Progress_ShowBoxSkipAD();
        myRandomBox.Set_Minutes(60f);
    }

    private void Progress_ShowResult(ShowResult result)
    {
        // A skip is counted for every result; only Finished passes 60 to Set_Minutes, while
        // Skipped and Failed just log.
        ItemDB.Get_CharacterDB().Progress_ShowBoxSkipAD();
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("광고 성공.");
                myRandomBox.Set_Minutes(60f);
                break;
            case ShowResult.Skipped:
                Debug.Log("광고 스킵.");
                break;
            case ShowResult.Failed:
                Debug.LogError("광고 실패.");
                break;
        }
        Button_Close();
    }

    public void Button_Close()
    {
        // The guard stops a second click sound when the popup is already hidden.
        if (gameObject.activeSelf)
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
            gameObject.SetActive(false);
        }
    }

    public void Button_GemSkip()
    {
        Progress_GemSkip();
    }

    public void Button_ADSkip()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        Progress_ADSkip();
    }

    public void Button_TutorialOpen()
    {
        // This has an effect only while the tutorials are unfinished; afterwards the button does
        // nothing.
        if (!ItemDB.Check_TutorialFinished_All())
        {
            myRandomBox.Set_Minutes(100000f);
            Button_Close();
        }
    }

    public void Button_UnLock()
    {
        Progress_UnLock();
    }
}
