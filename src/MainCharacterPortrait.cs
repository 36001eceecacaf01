/*
 * Shows the player's portrait, name key, level, trophy badge, exp bar, and new-mail and
 * new-achievement notifiers. Awake caches the character DB that Start and Update read. Portrait,
 * name, level text and badge are set once in Start, while the notifiers and exp bar are polled
 * every frame, with the bar easing toward its target.
 */
using UnityEngine;

public class MainCharacterPortrait : MonoBehaviour
{
    CharacterDB curDBPack;

    [SerializeField]
    UISprite portraitSprite;

    [SerializeField]
    UILabel nameLabel;

	[SerializeField]
	UISprite playerBadge;

	[SerializeField]
	UILabel levelLabel;

	[SerializeField]
	UISlider expSliderBar;

	[Header("새로운 메일")]
	[SerializeField]
	TweenScale mailTween;
	[SerializeField]
	GameObject newMail;

	[Header("새로운 업적")]
	[SerializeField]
	TweenScale achievementTween;
	[SerializeField]
	GameObject newAchievement;


	void Awake ()
	{
		curDBPack = ItemDB.Get_CharacterDB();
	}

    void Start()
    {
        Init_Portrait();
    }

    void Init_Portrait()
    {
		portraitSprite.spriteName = GlobalDataManager.Get_PortraitString(curDBPack.bodyID);
        nameLabel.TextKey = GlobalDataManager.Get_CharacterNameKey();
		levelLabel.text = "Lv." + ItemDB.Get_CharacterDB().Get_LevelString();
		Progress_RefreshExp(ItemDB.Get_CharacterLv());
		Refresh_Badge();
    }

    void Update()
    {
		Progress_NewAchievement();
		Progress_NewMail();
		Progress_RefreshExp(ItemDB.Get_CharacterLv());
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

	void Progress_RefreshExp(int level)
	{
		// At level 50 or above, the bar is held full without any table lookup.
		if(level >= 50)
		{
			expSliderBar.value = 1.0f;
			return;
		}

		LevelUpInfoData data = TableManager.GetInstance().Get_LevelUpInfoData(level);
		LevelUpInfoData nextData = TableManager.GetInstance().Get_LevelUpInfoData(level + 1);
		
		// If either level row is missing, the bar is left where it is.
		if(data == null || nextData == null)
			return;
		
		int totalExp = curDBPack.Get_TotalExp();
		// Exp gained within the level divided by the exp needed for the next one: total 1250, a
		// level start of 1000 and 500 needed give 0.5.
		int curExp = totalExp - data.iTotalExp;
		float curExpPercent = (float)curExp / (float)nextData.iLevelUpExp;
		
		Progress_ExpSlide(curExpPercent);	
	}

	void Refresh_Badge()
	{
		WorldGrandPrixBossData bossData = ItemDB.Get_CharacterDB().Get_LastBossClearData();
		// Fallback badge used when no boss clear is recorded.
		string spriteName = "Icon_1_Disable";
		if(bossData != null)
		{
			spriteName = bossData.Get_TropyBadgeName();
		}
		playerBadge.spriteName = spriteName;
	}

	void Progress_ExpSlide(float fCurExpPercent)
	{
		// Wraparound for level-ups: when the target drops below the bar, the bar eases toward 1,
		// resets to 0 once it passes 0.999, then eases up to the new target.
		if(expSliderBar.value > 0.999f)
			expSliderBar.value = 0.0f;

		
		if(expSliderBar.value != fCurExpPercent)
		{
			if(expSliderBar.value < fCurExpPercent)
			{
				// Moves deltaTime*5 of the remaining gap each frame, about 8% at 60 fps, so the
				// bar approaches the target without landing exactly on it.
				expSliderBar.value = Mathf.Lerp(expSliderBar.value, fCurExpPercent, Time.deltaTime * 5.0f);
			}
			else if(fCurExpPercent < expSliderBar.value)
			{
				expSliderBar.value = Mathf.Lerp(expSliderBar.value, 1.0f, Time.deltaTime * 5.0f);
			}
			
			
		}
	}
}
