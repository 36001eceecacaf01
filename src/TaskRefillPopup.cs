/*
 * Refills either action points or a task's run count, paid with a rewarded ad or 5 cash. An Init_
 * method stores the character DB and the refill type, fills the matching panel and labels, then
 * activates the popup. While the popup is active, Update checks every frame whether an ad refill
 * is allowed, and when it is not, swaps the free-ad label for a blocker and a countdown. A
 * successful payment calls the RefillManager for the current type and closes the popup.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections.Generic;

public class TaskRefillPopup : MonoBehaviour
{
    /// <summary>
    /// Selects which refill Update, the ad result and the gem purchase act on.
    /// </summary>
    public enum RefillType
    {
        REFILL_AP,  //액션 포인트
        REFILL_TASK,//RP
    }

    [Header("현지화 처리 라벨")]
    [SerializeField] private LocalizeLabel localizeLabel;

    [Header("행동력 충전 Elements")]
    [SerializeField] private GameObject apItem;
    [Header("작업 횟수 충전 Elements")]
    [SerializeField] private GameObject taskRefillItem;

    [SerializeField] private HomeMenuBT selectRefillTask;
    [SerializeField] private HomeMenuBT prevRefillTask;
    [SerializeField] private HomeMenuBT nextRefillTask;

    [Header("AD 버튼 관련")]
    [SerializeField] private UILabel freeAdLabel;
    [SerializeField] private UILabel countDownLabel;
    [SerializeField] private GameObject adBlock;

    [Header("캐쉬 버튼 관련")]
    [SerializeField] private GameObject gemBlock;

    RefillType refillType;

    /// <summary>
    /// Set by each Init_ method before activation. Update reads it every frame, so the popup must
    /// be opened through one of them.
    /// </summary>
    private CharacterDB charDB;
    RefillManager refill = new RefillManager();

    private void Update()
    {
        bool canAdShow = charDB.Check_CanRefill(refillType);
        adBlock.SetActive(canAdShow == false);
        freeAdLabel.gameObject.SetActive(canAdShow == true);

        countDownLabel.gameObject.SetActive(canAdShow == false);
        if(canAdShow == false) countDownLabel.text = charDB.Get_RefillLeftTime(refillType);
    }

    public void Init_APRefill()
    {
        charDB = ItemDB.Get_CharacterDB();

        localizeLabel.TextKey = 60002207;
        refillType = RefillType.REFILL_AP;

        apItem.SetActive(true);
        taskRefillItem.SetActive(false);

        Refresh_ADFillLabel();
        Refresh_ButtonBlock();

        gameObject.SetActive(true);
    }

    public void Init_TaskCountRefill(HomeMenuBT refillTask)
    {
        charDB = ItemDB.Get_CharacterDB();

        localizeLabel.TextKey = 60002208;
        refillType = RefillType.REFILL_TASK;

        apItem.SetActive(false);
        taskRefillItem.SetActive(true);

        selectRefillTask = refillTask;

        // Both the before and after task displays are initialised from the selected task's info.
        prevRefillTask.Init_HomeTaskFill(refillTask.Get_TaskInfo());
        nextRefillTask.Init_HomeTaskFill(refillTask.Get_TaskInfo());

        Refresh_ADFillLabel();
        Refresh_ButtonBlock();

        gameObject.SetActive(true);
    }

    private void Refresh_ADFillLabel()
    {
        freeAdLabel.Progress_AddEvent();
        // Builds '<text> (left/max)' from a localization key and the remaining and maximum
        // refills; 2 left of 3 gives '(2/3)' after the text.
        freeAdLabel.Set_TextFormat("{0} ({1}/{2})",
                                   60002245, new List<object>() { charDB.Get_LeftRefill(refillType),
                                                                      charDB.Get_MaxRefill(refillType) });
    }

    public void Refresh_ButtonBlock()
    {
        // The gem blocker is shown whenever the player holds less than 5 cash, which is the price
        // Button_SpendGem charges.
        bool hasGem = ItemDB.Check_EnoughMoneyType(TYPE_KEY.RESOURCE_CASH, 5);
        gemBlock.SetActive(hasGem == false);
    }

    public void Button_Close()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        gameObject.SetActive(false);
    }

    public void Button_ADShow()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        // The refill itself happens in Progress_ShowResult when the ad reports its result.
        UnityAdsHelper.Instance.Progress_ShowRewardedAd(new ShowOptions
        {
            resultCallback = Progress_ShowResult
        });
    }

    public void Button_SpendGem()
    {
        // Nothing happens when the spend fails. On success the refill is applied, the popup closes
        // and the game is saved.
        if(ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_CASH, 5))
        {
            switch(refillType)
            {
                case RefillType.REFILL_AP:
                    refill.Porgress_ActionPointRefill();
                    break;
                case RefillType.REFILL_TASK:
                    refill.Progress_TaskPointRefill(selectRefillTask.Get_TaskInfo());
                    break;
            }

            Button_Close();
            ItemDB.Progress_Save();
        }
    }

    private void Progress_ShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("광고 성공.");

                // A finished ad applies the refill for the current type, records the ad view for
                // that type and closes the popup.
                if (refillType == RefillType.REFILL_AP)
                {
                    refill.Porgress_ActionPointRefill();
                    charDB.Progress_ShowAdd(RefillType.REFILL_AP);
                    Button_Close();
                }
                else if (refillType == RefillType.REFILL_TASK)
                {
                    refill.Progress_TaskPointRefill(selectRefillTask.Get_TaskInfo());
                    charDB.Progress_ShowAdd(RefillType.REFILL_TASK);
                    Button_Close();
                }

                break;
            // A skipped or failed ad grants nothing and leaves the popup open.
            case ShowResult.Skipped:
                Debug.Log("광고 스킵.");
                break;
            case ShowResult.Failed:
                Debug.LogError("광고 실패.");
                break;
        }
    }
}
