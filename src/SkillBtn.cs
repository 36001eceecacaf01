/*
 * One node of a skill tree popup. On Start it shows an on or off sprite and a tier badge. When
 * selected, it fills the parent SkillPopup with current power, next-tier power and point cost,
 * chosen by the learned tier. Refresh_Blink starts a blinking highlight when the skill is
 * unlearned, a prerequisite is owned, points suffice and the level is reached. The prerequisite
 * check also colours the connecting lines.
 */
using Template;
using UnityEngine;

public class SkillBtn : MonoBehaviour
{
	[SerializeField]
	SkillPopup parentSkillPopup;
	UISprite skillBtnImg;

	[Header("스킬 정보")]
	[SerializeField]
	int skillItemIDX;

	[SerializeField]
	PrevSkill[] precedingSkills;

	[Header("스킬 Sprite 이름")]
	[SerializeField]
	string skillPreViewPath;

	[SerializeField]
	string skillPreViewPathPS4;

	[Header("스킬 팝업 패널")]
	[SerializeField]
	UISprite selectedBackImg;

	[SerializeField]
    UISprite tireImg;

    [SerializeField]
    int tierLevel;
    [SerializeField]
    Color tierColor;

	[SerializeField]
	SkillCommand command;

	[Header("스킬 구매 가능 레벨")]
	[SerializeField]
	int skillLevel;

	[Header("버튼 스프라이트 이름")]
	[SerializeField]
	string strSkillOn;

	[SerializeField]
    string strSkillOff;

    [Header("조이스틱 방향 버튼")]
    [SerializeField]
    public SkillBtn upDirection;
    [SerializeField]
    public SkillBtn downDirection;
    [SerializeField]
    public SkillBtn rightDirection;
    [SerializeField]
    public SkillBtn leftDirection;

    Color activeColor = new Color(0.8f, 0.972549f, 0.0f);
	Color deactiveColor = new Color(0.5411765f, 0.5411765f, 0.5411765f);

	CharacterDB curDBPack;

	void Awake()
	{
		// Cached once here. Refresh_Blink fetches it again so it sees the current character.
		curDBPack = ItemDB.Get_CharacterDB();
		skillBtnImg = GetComponent<UISprite>();
		// With no tween target, the UIButton's state colours are not applied to this sprite, which
		// keeps its own on or off look.
		skillBtnImg.GetComponent<UIButton>().tweenTarget = null;
    }

	// Use this for initialization
	void Start ()
	{
		UpdateSkillBtn();
	}

	public void UpdateSkillBtn()
	{
		// 스킬 아이템 테이블에서 스킬정보를 가져옴.
		int skillIdx = ItemDB.Get_SkillID(skillItemIDX);
		// skillItemIDX 번 째에 해당되는 아이템이 비었으면 OFF 아이콘 적용
		if (skillIdx == 0)
		{
			skillBtnImg.spriteName = strSkillOff;
			tireImg.gameObject.SetActive(false);
		}
		else
		{
			SkillDataInfo skill = curDBPack.skillManager.Get_SkillDataInfo(skillItemIDX);
            skillBtnImg.spriteName = strSkillOn;
            tireImg.gameObject.SetActive(true);
            // The badge sprite name comes from the tier: tier 3 gives "Icon_Badge_3".
            tireImg.spriteName = string.Format("Icon_Badge_{0}",skill.iSkillTier);
            tireImg.MakePixelPerfect();
            // The scale is set after MakePixelPerfect, so the badge ends up at 60% of its native
            // pixel size.
            tireImg.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        }

		// Only the line colouring is wanted here; the returned bool is ignored.
		Check_HavePrecedingSkill();
	}

	public void TouchSkillBtn()
	{
		if(parentSkillPopup == null)
		{
			return;
		}

		parentSkillPopup.Progress_SelectSkillBtn(this);
	}

	public void SetSelectSkillBtn()
	{
		SkillDataInfo skill = curDBPack.skillManager.Get_SkillDataInfo(skillItemIDX);
        ItemData itemData = TableManager.GetInstance().Get_DBItem(skillItemIDX);

        // If the item or its text is missing, the method returns before the highlight or any popup
        // field changes.
        if (itemData == null)
        { 
            return;
        }

		TextData skillTextData = TableManager.GetInstance().GetTextData(itemData.itemNameTextID);
		if(skillTextData == null)
        {
            return;
        }
        parentSkillPopup.Set_SkillNameLabel(skillTextData.strEnText);

        // 선택한 스킬. 선택했는지 판별
        selectedBackImg.gameObject.SetActive(true);
		// The blink tween is stopped and alpha forced to 1, so a selected node shows a steady
		// highlight.
		selectedBackImg.GetComponent<TweenAlpha>().enabled = false;
		selectedBackImg.alpha = 1f;

		Set_SkillSprite();

		// 팝업 관련 처리하는 부분임
		int power = 0;
		int plusPower = 0;
		int usePoint = 0;

		int tier = 0;
		float playTime = 0;

		// 이 조건문의 의미는. 화면에 표시할  스킬 뿐만 아니라. 현재 스킬 데이터도 있는 경우
		if (skill.iItemID != -1 && skill.iItemUID != -1)
		{
			SkillBuyPointData skillData = TableManager.GetInstance().GetSkillBuyPointData(GetSkillIdx());
			if (skillData == null)
			{
				// Without buy data, the popup keeps its earlier colour, badge and labels.
				return;
			}

			// 예가 만약, 1티어인경우는, 구매 스킬파워 사용, 포비든관련해서는 강화 스킬파워 사용, 2티어인경우는 강화를 스킬파워로
			if (skill.iSkillTier == 1)
			{
				power = skillData.iGetSkillPower1St;
				plusPower = skillData.iGetSkillPower2St;
				usePoint = skillData.iReinforce2TrickPoint;
			}
			else if (skill.iSkillTier == 2)
			{
				power = skillData.iGetSkillPower2St;
				plusPower = skillData.iGetSkillPower3St;
				usePoint = skillData.iReinforce3TrickPoint;
			}
			else if (skill.iSkillTier == 3)
			{
				power = skillData.iGetSkillPower3St;
				plusPower = skillData.iGetSkillPower4St;
				usePoint = skillData.iReinforce4TrickPoint;
			}
			else if (skill.iSkillTier == 4)
			{
				power = skillData.iGetSkillPower4St;
				plusPower = skillData.iGetSkillPower5St;
				usePoint = skillData.iReinforce5TrickPoint;
			}
			else if (skill.iSkillTier == 5)
			{
				power = skillData.iGetSkillPower5St;
				plusPower = 0;
			}

			tier = skill.iSkillTier;
			playTime = skillData.skillPlayTime;
		}
		else
		{
			// 이 조건문은, 선택한 스킬 외에. 현재 데이터가 없는 경우... 판별한다.
			SkillBuyPointData skillData = TableManager.GetInstance().GetSkillBuyPointData(GetSkillIdx());
			// Unlearned: tier stays 0, the gain is the first stage power, and the cost is the buy
			// price.
			power = 0;
			plusPower = skillData.iGetSkillPower1St;
			usePoint = skillData.iBuyTrickPoint;
		}

		// Any learned tier uses this node's colour; unlearned uses a fixed dark grey.
		Color previewColor = tier > 0 ? this.tierColor : new Color(0.1f, 0.12f, 0.13f);
        parentSkillPopup.SetPreviewColor(previewColor);

        parentSkillPopup.Progress_ActiveMiddleInfo(tier >=1);
        // Tier 5 or higher shows the max info and the same badge twice. Lower tiers show the
        // current and next badge, and the label reads learn only at tier 0.
        if (tier >= 5)
		{
			parentSkillPopup.SetMaxSkillTierSKillInfo(power);
            parentSkillPopup.Set_BadgeSprite(tier,tier);
			parentSkillPopup.Set_ButtonLabel(60002303); //ENHANCEMENT
		}
		else
		{
			parentSkillPopup.SetUpgradeSkillInfo(usePoint, power, plusPower);
            parentSkillPopup.Set_SkillPointLavel(usePoint.ToString());
            parentSkillPopup.Set_BadgeSprite(tier,tier+1);
            parentSkillPopup.Set_ButtonLabel(tier <= 0 ? 60002376 : 60002303); //LEARN, ENHANCEMENT
        }
        parentSkillPopup.SetSkillPlayTime(playTime);
	}

	void Set_SkillSprite()
	{
		parentSkillPopup.Set_PreviewSprite(skillPreViewPath);
	}

	public void SetNonSelectBtn()
	{
		selectedBackImg.gameObject.SetActive(false);
	}

	public void Refresh_Blink()
    {
        curDBPack = ItemDB.Get_CharacterDB();

        // All four must hold: not yet learned, a prerequisite owned, enough points, and a
        // character level of at least skillLevel.
        if (!curDBPack.skillManager.dicSkillDataInfo.ContainsKey(GetSkillIdx()) && 
            Check_HavePrecedingSkill() && 
            Check_EnoughPoint() && 
            curDBPack.Get_Level() >= skillLevel)
        {
            Progress_SelectBlink();
        }
    }

	bool Check_EnoughPoint()
	{
		CharacterDB db = ItemDB.Get_CharacterDB();

		SkillDataInfo info = db.skillManager.Get_SkillDataInfo(GetSkillIdx());
		SkillBuyPointData skillData = TableManager.GetInstance().GetSkillBuyPointData(GetSkillIdx());
		int usePoint = 0;
		// A skill not yet learned costs the buy points. Learned tiers outside 1 to 4 leave the
		// cost at 0, so the check passes whenever the point total is not negative.
		if (!db.skillManager.dicSkillDataInfo.ContainsKey(GetSkillIdx()))
		{
			usePoint = skillData.iBuyTrickPoint;
		}
		else if (info.iSkillTier == 1)
		{
			usePoint = skillData.iReinforce2TrickPoint;
		}
		else if (info.iSkillTier == 2)
		{
			usePoint = skillData.iReinforce3TrickPoint;
		}
		else if (info.iSkillTier == 3)
		{
			usePoint = skillData.iReinforce4TrickPoint;
		}
		else if (info.iSkillTier == 4)
		{
			usePoint = skillData.iReinforce5TrickPoint;
		}

		return db.iSkillPoint >= usePoint;
	}

	void Progress_SelectBlink()
	{
		// If the highlight is already visible, it is left alone, so repeated refreshes do not
		// restart the blink or override a selected node.
		if(!selectedBackImg.gameObject.activeSelf)
		{
			selectedBackImg.gameObject.SetActive(true);
			selectedBackImg.GetComponent<TweenAlpha>().enabled = true;

			selectedBackImg.GetComponent<TweenAlpha>().ResetToBeginning();
			selectedBackImg.GetComponent<TweenAlpha>().PlayForward();
		}
	}

	public int GetSkillIdx()
	{
		return skillItemIDX;
	}

	public string GetPreViewName()
	{
		return skillPreViewPath;
	}
	public SkillCommand GetSkillCommand()
	{
		return command;
	}

	Color GetPrecedingColor()
	{
		var db = ItemDB.Get_CharacterDB();
		// This checks this node's own skill, not a prerequisite. So a line turns active only when
		// both its prerequisite and this skill are owned.
		bool haveSkill = db.skillManager.Check_SkillHave(skillItemIDX);

		return haveSkill ? activeColor : deactiveColor;
	}

	public bool Check_HavePrecedingSkill()
	{
		if(precedingSkills.Length <= 0)
		{
			// A node with no prerequisites always counts as unlocked.
			return true;
		}

		
		var db = ItemDB.Get_CharacterDB();
		bool haveAnyPrecedingSkill = false;

		bool havePrecedingSkill = false;
		// The loop does not stop early, so every line gets coloured. Owning any one prerequisite
		// is enough to return true.
		for(int i = 0; i < precedingSkills.Length; i++)
		{
			havePrecedingSkill = db.skillManager.Check_SkillHave(precedingSkills[i].skillID);
			precedingSkills[i].lineSprite.color =
				havePrecedingSkill ? GetPrecedingColor() : deactiveColor;

			if (havePrecedingSkill)
			{
				haveAnyPrecedingSkill = true;
			}
		}

		return haveAnyPrecedingSkill;
	}
}
