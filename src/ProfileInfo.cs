/*
 * Fills the profile information panel with the portrait, name, level, total experience and
 * progress toward the next level, stat gauges, skill entries, trophy icons and per-room task
 * icons. Refresh_Popup shows the panel and then runs the refresh steps in a fixed order. The
 * character step loads the CharacterDB into curDBPack, and the experience and trophy steps then
 * read it. Task icons come from the live home scene buttons when HomeScene.Instance exists, and
 * otherwise from a CharacterButtonInfo built for the current character.
 */
using TABLE;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ProfileInfo : MonoBehaviour
{

    #region ProfileInfo Variables

    [Header("캐릭터 정보")]
    [SerializeField] UISprite charPortrait; // 캐릭터 이미지
    [SerializeField] UILabel charLevel;     // 캐릭터 레벨
    [SerializeField] LocalizeLabel charName;      // 캐릭터 이름
    [SerializeField] GageStatInfo[] stats;

    [Header("캐릭터 경험치")]
    [SerializeField] UILabel totalExp;          // 누적 경험치
    [SerializeField] UILabel currentExpPercent; // 다음레벨업 경치까지 퍼센트
    [SerializeField] UISlider expSlider;     // 현재 경험치 슬라이더

    [Header("트로피 스프라이트")]
    [SerializeField] UISprite[] trophySprites;
    [Header("스킬 리스트")]
    [SerializeField] ProfileSkill[] profileSkills;
    [Header("태스크 리스트")]
    [SerializeField] UISprite[] gymTaskSprites;
    [SerializeField] UISprite[] officeTaskSprites;
    [SerializeField] UISprite[] homeTaskSprites;

    #endregion

    /// <summary>
    /// Set by Refresh_CharacterInfo, and read by Progress_RefreshExp and Refresh_TrophySprite, so
    /// those must run after that step.
    /// </summary>
    private CharacterDB curDBPack;

    #region ProfileInfo Methods

    /// <summary>
    /// 프로필 정보 새로고침
    /// </summary>
    public void Refresh_Popup()
    {
        gameObject.SetActive(true);

        Refresh_CharacterInfo();
        Refresh_TrophySprite();
        Refresh_SkillInfo();
        Refresh_TasksSprite();
    }

    /// <summary>
    /// 캐릭터 정보 갱신
    /// </summary>
    private void Refresh_CharacterInfo()
    {
        int curLevel = ItemDB.Get_CharacterLv();

        curDBPack = ItemDB.Get_CharacterDB();
        charPortrait.spriteName = GlobalDataManager.Get_PortraitString();
        charPortrait.MakePixelPerfect();
        // The fixed 0.65 scale is set after MakePixelPerfect, so it is the scale the portrait
        // keeps.
        charPortrait.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);

        charName.TextKey = GlobalDataManager.Get_CharacterNameKey();
        charLevel.text = "Lv." + curDBPack.Get_LevelString();
        totalExp.text = curDBPack.Get_TotalExp().ToString();

        Progress_RefreshExp(curLevel);
        // Reads the slider value that Progress_RefreshExp just set. {0:0} rounds to a whole
        // number, so 0.374 shows as [37%]. If that call returned early, the old slider value is
        // shown.
        currentExpPercent.text = string.Format("[{0:0}%]", expSlider.value * 100f);

        Refresh_Stats();
    }

    void Refresh_Stats()
    {
        for (int i = 0; i < stats.Length; i++)
        {
            stats[i].Refresh_All();
        }
    }

    // 보유 스킬 정보 표시
    private void Refresh_SkillInfo()
    {
        // 스킬의 레벨에 따라 외관이 달라지니 스킬도 새로고침
        for (int i = 0; i < profileSkills.Length; i++)
        {
            profileSkills[i].Refresh_SkillInfo();
        }
    }

    // 태스크 아이콘 표시
    void Refresh_TasksSprite()
    {
        List<HomeMenuBT> buttons;
        if (HomeScene.Instance != null) {
            buttons = HomeScene.Instance.Get_HomeMenuBTs(HOME_ROOM.GYM_ROOM);
            Refresh_TaskSprite(buttons, gymTaskSprites);
            buttons = HomeScene.Instance.Get_HomeMenuBTs(HOME_ROOM.HOME_ROOM);
            Refresh_TaskSprite(buttons, homeTaskSprites);
            buttons = HomeScene.Instance.Get_HomeMenuBTs(HOME_ROOM.OFFICE_ROOM);
            Refresh_TaskSprite(buttons, officeTaskSprites);
        }
        else {
            CharacterButtonInfo button = new CharacterButtonInfo(ItemDB.Get_CharacterEnum());
            
            Refresh_TaskSprite(button.dicGymButton.Values.ToList(), gymTaskSprites, false);
            Refresh_TaskSprite(button.dicHomeButton.Values.ToList(), homeTaskSprites, false);
            Refresh_TaskSprite(button.dicWorkButton.Values.ToList(), officeTaskSprites, false);
        }
    }

    private void Refresh_TaskSprite(List<HomeMenuBT> buttons, UISprite[] sprites) {
        for (int i = 0; i < sprites.Length; i++) {
            // Sprite i is paired with button i + 1, so entry 0 of the list is skipped and the list
            // needs at least sprites.Length + 1 entries.
            sprites[i].spriteName = buttons[i + 1].Get_TaskInfo().sIcon;
            sprites[i].MakePixelPerfect();

            bool isEnabled = buttons[i + 1].Get_TaskInfo().Check_TaskLevel();
            // Tasks whose level check fails are drawn black at half alpha instead of white.
            sprites[i].color = isEnabled ? Color.white : new Color(0f, 0f, 0f, 0.5f);
        }
    }

    private void Refresh_TaskSprite(List<HomeTaskInfo> buttons, UISprite[] sprites, bool isNew) {
        for (int i = 0; i < sprites.Length; i++) {
            // Uses the same pairing as the other overload, so sprite i takes task i + 1.
            sprites[i].spriteName = buttons[i + 1].sIcon;
            sprites[i].MakePixelPerfect();

            bool isEnabled = buttons[i + 1].Check_TaskLevel();
            sprites[i].color = isEnabled ? Color.white : new Color(0f, 0f, 0f, 0.5f);
        }
    }

    /// <summary>
    /// 다운힐 마스터즈 트로피 데이터 새로고침
    /// </summary>
    void Refresh_TrophySprite()
    {
        List<WorldGrandPrixBossData> bossClearList = curDBPack.Get_BossClearList();

        // 클리어한 단계에 따라 해당 단계에 맞는 트로피를 보여줌
        for (int i = 0; i < trophySprites.Length; i++) {
            // Every trophy first gets its disabled icon, numbered from 1, so index 0 gets
            // Icon_1_Disable. Cleared leagues overwrite theirs in the next loop.
            trophySprites[i].spriteName = string.Format("Icon_{0}_Disable", i + 1);
        }

        // 클리어 게임 만큼 스프라이트 설정
        for (int i = 0; i < bossClearList.Count; i++) {
            int        league = bossClearList[i].Get_League();
            // The league value is used directly as the sprite index, so it must lie between 0 and
            // trophySprites.Length - 1. When several records share a league, the last record's
            // badge stays.
            trophySprites[league].spriteName = bossClearList[i].Get_TropyBadgeName();
        }
    }

    /// <summary>
    /// 경험치에 따른 진행 정도를 새로고침
    /// </summary>
    /// <param name="level">레벨</param>
    private void Progress_RefreshExp(int level)
    {
        // 캐릭터의 레벨이 최대 레벨인 50에 도달할 시 
        if (level >= 50)
        {
            // At level 50 or above no table lookup happens and the bar is shown full.
            expSlider.value = 1;
        }

        // 캐릭터의 레벨이 50레벨 미만일 시
        else
        {
            LevelUpInfoData infoData = TableManager.GetInstance()
                                                    .Get_LevelUpInfoData(level);

            LevelUpInfoData nextData = TableManager.GetInstance()
                                                   .Get_LevelUpInfoData(level + 1);

            // If either table row is missing, the slider keeps whatever value it already had.
            if(infoData == null || nextData == null) {
                return;
            }

            int currentExp = curDBPack.Get_TotalExp() - infoData.iTotalExp;
            // This gives progress within the current level. With 1500 total experience, a row
            // total of 1200 and a next-level requirement of 600, the slider gets 300 / 600 = 0.5.
            float value = (float)currentExp / (float)nextData.iLevelUpExp;

            // 슬라이더 진행 정도 업데이트
            expSlider.value = value;
        }
    }

    /// <summary>
    /// 캐릭터 정보 새로고침 닫기
    /// </summary>
    public void Button_Close()
    {
        gameObject.SetActive(false);
    }
    #endregion
}
