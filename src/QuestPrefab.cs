/*
 * Drives one quest row in a list. Refresh_DailyQuest stores the daily quest data and then redraws
 * the row from its clear and collected flags. There are three states: cleared but not yet
 * collected, already collected, and in progress. The texts, the claim icon, the highlight panel
 * and the font colour all follow from those flags. The reward button plays a click sound and asks
 * the stored daily data to grant its reward.
 */
using UnityEngine;

public class QuestPrefab : MonoBehaviour
{
    GuideQuestGoal guideQuestData;
    DailyQuestGoal dailyQuestData;

	[Header("정보 처리")]
	[SerializeField]
	UILabel infomationLabel;

	[SerializeField]
	UILabel goalInfoLabel;

	[SerializeField]
	UILabel afterClearLabel;

	[Header("클릭 아이콘")]
	[SerializeField]
	GameObject obtainReward;

	[Header("퀘스트 생상 처리")]
	[SerializeField]
	Color normalFontColor;

	[SerializeField]
	Color canObtainFontColor;

	[SerializeField]
	Color obtainedFontColor;

	[Header("퀘스트 부분 연두색 가리개")]
	[SerializeField]
	UISprite rewardActivePanel;

	[Header("보상 스프라이트")]
	[SerializeField]
	UISprite rewardSprite;

	[Header("보상 쪽 클리어 패널")]
	[SerializeField]
	GameObject clearPanel;

	[SerializeField]
	UILabel rewardLabel;

	[SerializeField]
	LocalizeLabel clearLabel;

	public void Refresh_DailyQuest(DailyQuestGoal tDailyQuestData)
	{
		dailyQuestData = tDailyQuestData;
		Refresh_DailyInfomation();

		// The amount is shown with a leading x, so an amount of 5 reads "x5".
		rewardLabel.text = string.Format("x{0}", dailyQuestData.Get_ObtainRewardAmount());
		// The green cover is shown only in the claimable state: cleared and not yet collected.
		rewardActivePanel.gameObject.SetActive(Check_RewardPanelActive());
		clearPanel.SetActive(dailyQuestData.Check_ObtainedReward());
	}

	public void Refresh_GuideQuest(GuideQuestGoal tQuestData)
	{
		guideQuestData = tQuestData;
	}


	void Refresh_DailyInfomation()
	{
		// Claimable state: the goal text and progress counter stay visible, and the claim icon is
		// switched on.
		if ((dailyQuestData.Check_IsClear()) &&
			(!dailyQuestData.Check_ObtainedReward()))
		{
			afterClearLabel.enabled = false;

            infomationLabel.enabled = true;
            goalInfoLabel.enabled = true;
            obtainReward.SetActive(true);

            infomationLabel.Set_TextFormat(dailyQuestData.Get_QuestKey(), dailyQuestData.Get_QuestGoal());

            goalInfoLabel.enabled = true;
            // Progress reads current/goal, for example 3/5.
            goalInfoLabel.text = string.Format("{0}/{1}", dailyQuestData.Get_CurrentAmount(), dailyQuestData.Get_QuestGoal());
        }
        else if (dailyQuestData.Check_ObtainedReward())
		{
			// Collected state: the goal texts are hidden, and a fixed localized text key is shown
			// in their place.
			infomationLabel.enabled = false;
			goalInfoLabel.enabled = false;

			afterClearLabel.enabled = true;
			obtainReward.SetActive(false);
			
            afterClearLabel.TextKey = 60002370; // START에서 받아주세요
            afterClearLabel.Refresh_FontType();

            afterClearLabel.color = Get_QuestInfoFontColor();
        }
		else
		{
			infomationLabel.enabled = true;
			goalInfoLabel.enabled = true;

			afterClearLabel.enabled = false;
            obtainReward.SetActive(false);

            infomationLabel.Set_TextFormat(dailyQuestData.Get_QuestKey(), dailyQuestData.Get_QuestGoal());

            goalInfoLabel.enabled = true;
			goalInfoLabel.text = string.Format("{0}/{1}", dailyQuestData.Get_CurrentAmount(), dailyQuestData.Get_QuestGoal());
        }

		// Colours are set after the branch, so all three states get them, including the labels
		// that were just disabled.
		infomationLabel.color = Get_QuestInfoFontColor();
		goalInfoLabel.color = Get_QuestInfoFontColor();
    }

	void ProgressClear()
	{
		clearPanel.SetActive(true);
		clearLabel.text = string.Format("CLEAR");
	}

	void Progress_ObtainDailyReward()
	{
		// This only updates the quest data. The row does not redraw itself, so Refresh_DailyQuest
		// has to be called again to show the new state.
		dailyQuestData.Progress_ObtainReward();
    }

	bool Check_RewardPanelActive()
	{
		return dailyQuestData.Check_IsClear() && !dailyQuestData.Check_ObtainedReward();
    }

	Color Get_QuestInfoFontColor()
	{
		// Collected wins over claimable, and anything not cleared gets the normal colour.
		if(dailyQuestData.Check_IsClear() && dailyQuestData.Check_ObtainedReward())
		{
			// START에서 받아주세요
			return obtainedFontColor;
		}
		else if(dailyQuestData.Check_IsClear() && !dailyQuestData.Check_ObtainedReward())
		{
			return canObtainFontColor;
		}
		else
		{
			return normalFontColor;
		}
	}

    public void Button_ObtainReward()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

		// Daily data is checked first, so if both kinds were stored, the daily reward path is
		// taken.
		if(dailyQuestData != null)
		{
            Progress_ObtainDailyReward();
        }
		else if (guideQuestData != null)
        {
        }
    }
}
