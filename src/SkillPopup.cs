/*
 * Every selection runs through Progress_SelectSkillBtn. It clears all highlights, marks the chosen
 * button, sets the learn blocker from point, prerequisite and tier checks, picks a command preview
 * by command length and refreshes every button's blink. Buying and enchanting read and write skill
 * points and skill data on the character DB, pop a spend label and save, then reselect the same
 * button to refresh the view. Tutorial objects gate the flow: only SKILL_02 can be learned, and
 * the close button stays locked until the learn button is pressed. Other components fill the
 * preview panel through the public setters.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Skill tree popup: selects a skill button, previews it, and spends skill points to learn it (tier
/// 0 to 1) or raise its tier up to 5.
/// </summary>
public class SkillPopup : MonoBehaviour
{
    /// <summary>
    /// Currently selected button. It is null until the first selection, which OnEnable makes with
    /// the first list entry.
    /// </summary>
    private SkillBtn             seletBtn;
    [SerializeField]
    private List<SkillBtn>       skillBtnList;

    [Header("왼쪽 패널 정보")]
    [SerializeField]
    private GameObject           popPrefabLabel;
    [SerializeField]
    private Transform            labelPopPosition;

    [SerializeField]
    private UILabel              leftSkillPoint;
    [SerializeField]
    private SkillLevelBlockCap[] levelCapBlock;

    [Header("우측 패널 정보")]
    [Header("스킬 정보 표시")]
    [SerializeField]
    private UISprite previewSprite;
    [SerializeField]
    private UISprite previewColor;
    [SerializeField]
    private UILabel  previewPower;
    [SerializeField]
    private UILabel  previewTime;
    [SerializeField]
    private UILabel  skillNameLabel;

    [Header("스킬 정보 중간 패널")]
    [SerializeField]
    private GameObject skillInfoObj;

    [Header("스킬 정보 중간 패널")]
    [SerializeField]
    private GameObject maxLevel;
    [SerializeField]
    private GameObject nextLevel;
    [SerializeField]
    private UISprite   curBadge;
    [SerializeField]
    private UISprite   nextBadge;
    [SerializeField]
    private UILabel    curSkillCurGetGage;
    [SerializeField]
    private UILabel    curSkillNextGetGage;

    [Header("커맨드 정보")]
    [SerializeField]
    private PreviewCommand[]   previewCommands;

    [Header("버튼 정보 표시")]
    [SerializeField]
    private UILabel  costLabel;
    [SerializeField]
    private UILabel  infoLabel;

    private HomeScene parentHomeScene;
    [Header("모바일 UI")]
    [SerializeField]
    private GameObject frameMobile;
    [SerializeField]
    private GameObject cancelBtn;
    /// <summary>
    /// Shown whenever the current selection cannot be learned or enchanted, and during parts of the
    /// tutorial.
    /// </summary>
    [SerializeField]
    private GameObject disableButton;
    [SerializeField]
    private UIButton skillBuyBtn;

    [Header("튜토리얼 스킬 가이드 화살표")]
    [SerializeField]
    private GameObject tutoSkillSelectArrow;

    [Header("튜토리얼 스킬 가이드 학습 버튼 화살표")]
    [SerializeField]
    private GameObject tutoLearnButtonArrow;

    [Header("튜토리얼 스킬 가이드 팝업 닫기 화살표")]
    [SerializeField]
    private GameObject tutoPopupCloseArrow;

    [Header("튜토리얼 스킬 가이드 팝업 닫기 버튼")]
    [SerializeField]
    private UIButton closeButton;

    [Header("튜토리얼 스킬 설명 오브젝트")]
    [SerializeField]
    private GameObject skillTutoDesc;

    [Header("튜토리얼 레이스 팝업 설정 오브젝트")]
    [SerializeField]
    private GameObject nextTutorial;

    void Start()
    {
        // The cached home scene is used to show the not-enough-points error.
        parentHomeScene = HomeScene.Instance;
        // Opening the popup clears the character's new-skill flag.
        ItemDB.Get_CharacterDB().isNewSkill = false;

        if(ItemDB.Check_TutorialFinished_All() == false)
        {
            // During tutorials the close button is locked, both its collider and its component,
            // until BuySkillBtn unlocks it.
            closeButton.GetComponent<BoxCollider>().enabled = false;
            closeButton.enabled = false;
            skillTutoDesc.SetActive(true);
        }

        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            disableButton.SetActive(true);
        }
    }

    public void Progress_TutoArrow()
    {
        tutoSkillSelectArrow.SetActive(true);
    }

    public void Progress_SelectSkillBtn(SkillBtn skillBtn)
    {
        seletBtn = skillBtn;

        // Clears every highlight before marking the new one, so only one button appears selected.
        OnDeSelectAll();

        seletBtn.SetSelectSkillBtn();
        // The tutorial handling below may overwrite this result.
        disableButton.SetActive(Check_DeactiveButton());

        GetPreviewCommand(seletBtn.GetSkillCommand().length)
            .SetCommandPreview(seletBtn.GetSkillCommand());

        Refresh_ButtonBlink();

        // 튜토리얼
        if (ItemDB.Check_TutorialFinished_All() == false)
        {

            if (tutoPopupCloseArrow.activeSelf == false)
            {
                // During the tutorial only skill SKILL_02 may be learned: picking it moves the
                // arrow to the learn button, any other keeps the selection arrow.
                tutoSkillSelectArrow.SetActive(skillBtn.GetSkillIdx() != (int)SteveSkill.SKILL_02);
                tutoLearnButtonArrow.SetActive(skillBtn.GetSkillIdx() == (int)SteveSkill.SKILL_02);
                disableButton.SetActive(skillBtn.GetSkillIdx() != (int)SteveSkill.SKILL_02);
            }

            disableButton.SetActive(skillBtn.GetSkillIdx() != (int)SteveSkill.SKILL_02);

            // After the purchase step the close arrow is up and the blocker is forced on, so
            // nothing more can be learned in the tutorial.
            if (tutoPopupCloseArrow.activeSelf == true)
            {
                disableButton.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The same selection refresh without the tutorial arrow handling; it is used for the initial
    /// selection on enable.
    /// </summary>
    public void Progress_SelectSkillBtn(SkillBtn skillBtn, bool tuto)
    {
        seletBtn = skillBtn;

        OnDeSelectAll();

        seletBtn.SetSelectSkillBtn();
        disableButton.SetActive(Check_DeactiveButton());

        GetPreviewCommand(seletBtn.GetSkillCommand().length)
            .SetCommandPreview(seletBtn.GetSkillCommand());

        Refresh_ButtonBlink();
    }

    /// <summary>
    /// Runs on every opening, so the point label, the first-button selection and the level caps are
    /// rebuilt each time.
    /// </summary>
    public void OnEnable()
    {
        InitSkillPopup();
        InitLevelCap();
    }

    private bool Check_DeactiveButton()
    {
        // True means blocked. For example, with enough points and the prerequisite owned, a skill
        // at tier 5 still yields true.
        return !(Check_EnoughPoint()
             && seletBtn.Check_HavePrecedingSkill()
             && !Check_SkillLevelMax());
    }

    private void Refresh_ButtonBlink()
    {
        for(int i=0;i<skillBtnList.Count;i++)
        {
            skillBtnList[i].Refresh_Blink();
        }
    }

    private bool Check_EnoughPoint()
    {
        var charData = ItemDB.Get_CharacterDB();

        var skillInfo = charData.skillManager.Get_SkillDataInfo(seletBtn.GetSkillIdx());

        var skillBuyPoint = TableManager.GetInstance().GetSkillBuyPointData(seletBtn.GetSkillIdx());

        int iCost = 0;

        // Cost depends on the current tier. Tier 0 pays the buy price, and tier n from 1 to 4 pays
        // reinforce price n+1, so tier 2 uses iReinforce3TrickPoint. At tier 5 or above the cost
        // stays 0, and Check_SkillLevelMax covers that case.
        if (skillInfo.iSkillTier == 0)
            iCost = skillBuyPoint.iBuyTrickPoint;
        else if (skillInfo.iSkillTier == 1)
            iCost = skillBuyPoint.iReinforce2TrickPoint;
        else if (skillInfo.iSkillTier == 2)
            iCost = skillBuyPoint.iReinforce3TrickPoint;
        else if (skillInfo.iSkillTier == 3)
            iCost = skillBuyPoint.iReinforce4TrickPoint;
        else if (skillInfo.iSkillTier == 4)
            iCost = skillBuyPoint.iReinforce5TrickPoint;

        return charData.iSkillPoint >= iCost;
    }

    private bool Check_SkillLevelMax()
    {
        var charData = ItemDB.Get_CharacterDB();

        var skillInfo = charData.skillManager.Get_SkillDataInfo(seletBtn.GetSkillIdx());

        // Tier 5 is the cap used by both the blocker and SetEnchantSkill.
        return skillInfo.iSkillTier >= 5;
    }

    private void OnDeSelectAll()
    {
        for( int i = 0; i < skillBtnList.Count; i++ )
        {
            skillBtnList[i].SetNonSelectBtn();
        }
    }

    private void InitSkillPopup()
    {
        // The point label is refreshed here and after each purchase or enchant.
        leftSkillPoint.text = ItemDB.Get_CharacterDB().iSkillPoint.ToString();
        Progress_SelectSkillBtn(skillBtnList[0], false);
    }

    private void InitLevelCap()
    {
        int iLevel = ItemDB.Get_CharacterLv();
        for(int i=0;i< levelCapBlock.Length;i++)
        {
            levelCapBlock[i].Progress_LevelCap(iLevel);
        }
    }

    public void Button_ClosePopup()
    {
        // Hiding goes through the home scene; during tutorials the next tutorial object is
        // activated afterwards.
        HomeScene.Instance.Progress_ShowSkillPopup(false);

        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            nextTutorial.SetActive(true);
        }
    }

    public void BuySkillBtn()
    {
        // 튜토리얼
        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            // Moves the tutorial to the close-popup step and unlocks the close button, before and
            // regardless of the outcome of the purchase below.
            tutoSkillSelectArrow.SetActive(false);
            tutoLearnButtonArrow.SetActive(false);
            tutoPopupCloseArrow.SetActive(true);
            closeButton.GetComponent<BoxCollider>().enabled = true;
            closeButton.enabled = true;
            ItemDB.Set_TutorialVersion(UserInformation.E_TUTORIAL_CHECK.SKILL_EQUIP_USE_CLOSE_POPUP);
        }

        SetSkillBuyOrEnchant();


    }

    public void SetMoveCursor(PSKEY_LIST eKey)
    {
        // Keyboard navigation is ignored until a button has been selected. A direction without a
        // neighbour leaves the selection unchanged.
        if (seletBtn == null)
            return;
        if (eKey == PSKEY_LIST.PSKEY_UP)
        {
            if (seletBtn.upDirection != null)
            {
                seletBtn.SetNonSelectBtn();
                // Goes through the tutorial-aware overload, so the tutorial arrows also follow
                // keyboard moves.
                Progress_SelectSkillBtn(seletBtn.upDirection);
            }
        }
        else if (eKey == PSKEY_LIST.PSKEY_DOWN)
        {
            if (seletBtn.downDirection != null)
            {
                seletBtn.SetNonSelectBtn();
                Progress_SelectSkillBtn(seletBtn.downDirection);
            }
        }
        else if (eKey == PSKEY_LIST.PSKEY_RIGHT)
        {
            if (seletBtn.rightDirection != null)
            {
                seletBtn.SetNonSelectBtn();
                Progress_SelectSkillBtn(seletBtn.rightDirection);
            }
        }
        else if (eKey == PSKEY_LIST.PSKEY_LEFT)
        {
            if (seletBtn.leftDirection != null)
            {
                seletBtn.SetNonSelectBtn();
                Progress_SelectSkillBtn(seletBtn.leftDirection);
            }
        }
        else if (eKey == PSKEY_LIST.PSKEY_O)
        {

        }
    }

    private void SetBuySkill()
    {
        // 스킬 구매.
        var charData = ItemDB.Get_CharacterDB();
        var skillData = charData.skillManager.Get_SkillDataInfo(seletBtn.GetSkillIdx());

        // Buying proceeds only when both the item ID and the UID are still -1.
        if (skillData.iItemID != -1 || skillData.iItemUID != -1)
            return;

        SkillBuyPointData _skillBuyPoint = TableManager.GetInstance().GetSkillBuyPointData(seletBtn.GetSkillIdx());
        if (_skillBuyPoint == null)
            return;



        // With too few points, the error text from the table is shown and nothing is spent.
        if (charData.iSkillPoint < _skillBuyPoint.iBuyTrickPoint)
        {
            var msg = TableManager.GetInstance().GetTextData(60002137);
            parentHomeScene.Progress_ShowErrorPopup(msg.strEnText);
            return;
        }

        // A skill without its preceding skill is not granted, so nothing is deducted in that case.
        if (seletBtn.Check_HavePrecedingSkill() == false)
            return;

        // 구매 처리
        charData.iSkillPoint -= _skillBuyPoint.iBuyTrickPoint;

        // Points are deducted first, then the spend label pops and the remaining points are shown.
        // For example, 10 points and a buy price of 3 leave 7 and pop '-3'.
        Progress_SpendLabel(_skillBuyPoint.iBuyTrickPoint);

        leftSkillPoint.text = charData.iSkillPoint.ToString();

        // Grants the skill by its index, then counts one learned skill in the statistics.
        ItemDB.Set_ObtainItem(seletBtn.GetSkillIdx());

        ItemDB.Get_CharacterDB().Add_StatisticsValue(E_STATISTICS_KEY.KEY_SKILL_LEAN, 1);

        seletBtn.UpdateSkillBtn();

        seletBtn.SetSelectSkillBtn();

        // Saves, then reselects the same button so the blocker and the preview reflect the new
        // ownership and point total.
        ItemDB.Progress_Save();

        Progress_SelectSkillBtn(seletBtn);
        Refresh_ButtonBlink();
    }

    private void SetEnchantSkill()
    {
        // 스킬 피니싱(강화).
        var charData = ItemDB.Get_CharacterDB();
        var skillData = charData.skillManager.Get_SkillDataInfo(seletBtn.GetSkillIdx());

        // Enchanting needs both IDs set and a tier below 5.
        if (skillData.iItemID == -1 || skillData.iItemUID == -1)
            return;

        if (skillData.iSkillTier >= 5)
            return;

        SkillBuyPointData _skillBuyPoint = TableManager.GetInstance().GetSkillBuyPointData(seletBtn.GetSkillIdx());
        if (_skillBuyPoint == null)
            return;

        int iCost = 0;

        // Tier n pays reinforce price n+1, so tier 3 costs iReinforce4TrickPoint. A tier not
        // matched here leaves the cost at 0.
        if (skillData.iSkillTier == 1)
            iCost = _skillBuyPoint.iReinforce2TrickPoint;
        else if (skillData.iSkillTier == 2)
            iCost = _skillBuyPoint.iReinforce3TrickPoint;
        else if (skillData.iSkillTier == 3)
            iCost = _skillBuyPoint.iReinforce4TrickPoint;
        else if (skillData.iSkillTier == 4)
            iCost = _skillBuyPoint.iReinforce5TrickPoint;






        if (charData.iSkillPoint < iCost)
        {
            var msg = TableManager.GetInstance().GetTextData(60002137);
            parentHomeScene.Progress_ShowErrorPopup(msg.strEnText);
            return;
        }

        // 구매 처리
        charData.iSkillPoint -= iCost;
       
        Progress_SpendLabel(iCost);

        leftSkillPoint.text = charData.iSkillPoint.ToString();

        // The skill manager performs the tier upgrade after the points are taken; no statistics
        // entry is added here.
        charData.skillManager.Progress_SkillTierUpgrade(seletBtn.GetSkillIdx());
        seletBtn.UpdateSkillBtn();

        seletBtn.SetSelectSkillBtn();

        ItemDB.Progress_Save();

        Progress_SelectSkillBtn(seletBtn);
    }

    public void SetSkillBuyOrEnchant()
    {
        var skillData = ItemDB.Get_CharacterDB().skillManager.Get_SkillDataInfo(seletBtn.GetSkillIdx());

        // If either ID is still -1 the request goes to buying; otherwise it goes to enchanting.
        if (skillData.iItemID == -1 || skillData.iItemUID == -1) // 구매
        {
            SetBuySkill();
        }
        else // 강화
        {
            SetEnchantSkill();
        }
    }

    private bool CheckLimitUpgrage()
    {
        var skillData = ItemDB.Get_CharacterDB().skillManager.Get_SkillDataInfo(seletBtn.GetSkillIdx());
        return skillData.iSkillTier >= 5;
    }

    public void SetSkillPlayTime(float time)
    {
        // A time of 0 shows '--s'; any other value is followed by 's', so 2.5 gives '2.5s'.
        if (time == 0)
            previewTime.text = "--s";
        else        
            previewTime.text = time + "s";       
    }

    public void Set_ButtonLabel(string text)
    {
        infoLabel.text = text;
    }

    /// <summary>
    /// Key-based overload that sets a localization key instead of literal text.
    /// </summary>
    public void Set_ButtonLabel(int textKey)
    {
        infoLabel.TextKey = textKey;
    }

    /// <summary>
    /// Shows both the current and next gain values and the next-level panel; the preview power
    /// shows the current value.
    /// </summary>
    public void SetUpgradeSkillInfo(int iCost, int curGetPower, int nextGetPower)
    {
        curSkillCurGetGage.gameObject.SetActive(true);
        curSkillNextGetGage.gameObject.SetActive(true);
        curSkillCurGetGage.text = curGetPower.ToString();
        curSkillNextGetGage.text = nextGetPower.ToString();

        nextLevel.SetActive(true);
        maxLevel.SetActive(false);

        previewPower.text = curGetPower.ToString();
    }

    /// <summary>
    /// Max-tier layout: only the current gain label and the max-level panel are shown, and both
    /// power labels are set to maxPower.
    /// </summary>
    public void SetMaxSkillTierSKillInfo(int maxPower)
    {
        curSkillCurGetGage.gameObject.SetActive(true);
        curSkillNextGetGage.gameObject.SetActive(false);

        nextLevel.SetActive(false);
        maxLevel.SetActive(true);

        curSkillCurGetGage.text = maxPower.ToString();

        previewPower.text = maxPower.ToString();
    }

    public void Set_BadgeSprite(int curTier, int nextTier)
    {
        // Sprites are named by tier, so tiers 2 and 3 give Icon_Badge_2 and Icon_Badge_3.
        curBadge.spriteName = string.Format("Icon_Badge_{0}", curTier);
        nextBadge.spriteName = string.Format("Icon_Badge_{0}", nextTier);
    }

    public void Set_PreviewSprite(string spName)
    {
        previewSprite.spriteName = spName;
    }

    public void SetPreviewColor(Color newColor)
    {
        previewColor.color = newColor;
    }

    public void Progress_ActiveMiddleInfo(bool active)
    {
        skillInfoObj.SetActive(active);
    }

    public void Set_SkillNameLabel(string skillName)
    {
        skillNameLabel.text = skillName;
    }

    public void Set_SkillPointLavel(string point)
    {
        costLabel.text = point;
    }

    private PreviewCommand GetPreviewCommand(int length)
    {
        // Exactly one slot is made visible, and that slot is returned for the caller to fill.
        if(length == 2)
        {
            previewCommands[0].gameObject.SetActive(true);
            previewCommands[1].gameObject.SetActive(false);

            return previewCommands[0];
        }
        else
        {
            previewCommands[0].gameObject.SetActive(false);
            previewCommands[1].gameObject.SetActive(true);

            return previewCommands[1];
        }
    }

    private void Progress_SpendLabel(int value)
    {
        // Spawns the popup label under the spawn point showing the spent amount, for example '-3',
        // and destroys it after one second.
        GameObject labelObj = Instantiate(popPrefabLabel, labelPopPosition);
        labelObj.GetComponent<UILabel>().text = "-" + value.ToString();

        Destroy(labelObj, 1.0f);
    }
}
