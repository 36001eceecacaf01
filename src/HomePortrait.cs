/*
 * Shows the character's portrait, name, badge, level and experience bar on the home screen.
 * Init_Portrait stores the character data and sets the sprite, name and badge once. After that,
 * Update polls the stored data every frame to toggle the new-mail and new-achievement markers,
 * refresh the level label and ease the exp slider toward the current progress. Init_Portrait must
 * run before the first Update, because Update reads that data without a null check.
 */
using DG.Tweening;
using UnityEngine;

public class HomePortrait : MonoBehaviour
{
    [Header("캐릭터 정보")]
    [SerializeField] private UISprite characterSprite;
    [SerializeField] private UILabel characterName;
    [SerializeField] private UISprite playerBadge;
    [SerializeField] private UILabel lvLabel;
    [SerializeField] private UISlider expSlider;

    [Header("새로운 메일")]
    [SerializeField] private TweenScale mailTween;
    [SerializeField] private GameObject newMail;

    [Header("새로운 업적")]
    [SerializeField] private TweenScale achievementTween;
    [SerializeField] private GameObject newAchievement;

    [SerializeField] ProfilePopup profilePopup;

    /// <summary>
    /// Set by Init_Portrait and read on every frame by Update and the polling helpers.
    /// </summary>
    private CharacterDB curDBPack;

    public void Init_Portrait(CharacterDB characterDB)
    {
        curDBPack = characterDB;

        characterSprite.spriteName = GlobalDataManager.Get_PortraitString();
        characterName.TextKey = GlobalDataManager.Get_CharacterNameKey();

        Refresh_Badge();
    }

    private void Update()
    {
        Progress_NewAchievement();
        Progress_NewMail();

        lvLabel.text = string.Format("Lv.{0}", curDBPack.Get_LevelString());
        Progress_RefreshExp(curDBPack.Get_Level());
    }

    void Progress_NewMail()
    {
        mailTween.enabled = curDBPack.Check_NewMail();
        newMail.SetActive(curDBPack.Check_NewMail());
    }

    void Progress_NewAchievement()
    {
        achievementTween.enabled = curDBPack.Check_NewAchievement();
        newAchievement.SetActive(curDBPack.Check_NewAchievement());
    }

    public void Init_ExpSlider(float value)
    {
        expSlider.value = value;
    }

    private void Progress_RefreshExp(int level)
    {
        // At level 50 or above the bar is drawn full, with no table lookup.
        if(level >= 50)
        {
            expSlider.value = 1f;
        }
        else
        {
            var curData = TableManager.GetInstance().Get_LevelUpInfoData(level);
            var nextData = TableManager.GetInstance().Get_LevelUpInfoData(level + 1);

            // If either level row is missing, the slider keeps its value for this frame.
            if(curData == null || nextData == null)
            {
                return;
            }

            // Progress within the current level, for example total 1200, level total 1000 and next
            // cost 400 gives 200 / 400 = 0.5.
            var exp = curDBPack.Get_TotalExp() - curData.iTotalExp;
            var percent = (float)exp / (float)nextData.iLevelUpExp;

            Progress_ExpSlide(percent);
        }
    }

    void Progress_ExpSlide(float fCurExpPercent)
    {
        // Once the bar passes 0.999 it wraps to empty, so that after a level-up it can climb again
        // to the new percent.
        if (expSlider.value > 0.999f)
            expSlider.value = 0f;

        if (expSlider.value != fCurExpPercent)
        {
            if (expSlider.value < fCurExpPercent)
                expSlider.value = Mathf.Lerp(expSlider.value, fCurExpPercent, Time.deltaTime * 5f);
            else if (fCurExpPercent < expSlider.value)
                expSlider.value = Mathf.Lerp(expSlider.value, 1f, Time.deltaTime * 5f);
        }
    }

    void Refresh_Badge()
    {
        var badgeData = ItemDB.Get_CharacterDB().Get_LastBossClearData();
        // This sprite is used when there is no last boss clear data.
        string badgeName = "Icon_1_Disable";

        if (badgeData != null)
            badgeName = badgeData.Get_TropyBadgeName();

        playerBadge.spriteName = badgeName;
    }

     
    public void Button_PortraitPopup()
    {
        // Taps do nothing until every tutorial is finished, or while HomeScene reports the screen
        // locked.
        if (!ItemDB.Check_TutorialFinished_All())
            return;

        if(HomeScene.Instance != null)
        {
            if (HomeScene.Instance.Check_ScreenLock())
                return;

            HomeScene.Instance.Progress_ShowProfilePopup();
        }
    }
}
