/*
 * Shows the end-of-race screens and hands out rewards. Progress_ShowRaceResult picks a panel and a
 * win or lose sound by game mode. It then starts a coroutine that waits four seconds before
 * showing a random box, a no-box popup or the free-mode popup, and before updating character
 * statistics. Progress_ActivePanel leaves at most one of four panels visible and builds its list
 * on the first call. Refresh_ShowPopupResult separately sets the rank popup sprite and shows it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ResultUI : MonoBehaviour {

	/// <summary>
	/// Pairs a reward sprite name with its amount text.
	/// </summary>
	private struct RewardString
	{
		public string rewardSprite;
		public string rewardAmount;

		private RewardString(string val1, string val2)
		{
			rewardSprite = val1;
			rewardAmount = val2;
		}
	}

	[Header("패널들")]
	[SerializeField]
	private GameObject popUpResultPanel;

	/// <summary>
	/// Stays null until the first call to Progress_ActivePanel fills it.
	/// </summary>
	private List<GameObject> activePanels;

	[Header("결과 패널들")]
	[SerializeField]
	private ResultPanel worldResultPanel;
	[SerializeField]
	private ResultPanel normalResultPanel;
	[SerializeField]
	private ResultPanel freeResultPanel;


	[Header("월드 그랜드 마스터 첫승리 괄과 팝업")]
	[SerializeField]
	private GameObject grandMasterResultUI;

	[Header("랜덤박스 획득 결과 팝업")]
	[SerializeField]
	private RandomBoxResultUI randomBoxResultUI;
	[SerializeField]
	private NoBoxResultUI noBoxResultUI;


	[Header("팝업결과화면")]
	[SerializeField]
	private UISprite popUpRank;



	public ResultPanel Get_ResultPanel()
	{
		// Any mode other than world grand prix or free mode gets the normal panel.
		if( DownHillRider.Instance.Check_GameMode(RIDING_GAME_MODE.WORLD_GRAND_PRIX))
		{
			return worldResultPanel;
		}
		else if( DownHillRider.Instance.Check_GameMode(RIDING_GAME_MODE.FREE_MODE))
		{
			return freeResultPanel;
		}
		else
		{
			return normalResultPanel;
		}
	}

	public void Progress_ActivePanel(GameObject panel)
	{
		// The result UI itself is activated first, so the chosen panel can be seen even if the
		// whole UI was hidden.
		this.gameObject.SetActive(true);

		if( activePanels == null)
		{
			activePanels = new List<GameObject>();

			activePanels.Add(popUpResultPanel);
			activePanels.Add(worldResultPanel.gameObject);
			activePanels.Add(normalResultPanel.gameObject);
			activePanels.Add(freeResultPanel.gameObject);
		}

		foreach(GameObject p in activePanels)
		{
			// A panel that is not in the list turns all four off.
			if(panel == p)
				p.SetActive(true);
			else
				p.SetActive(false);
		}
	}

	private bool Progress_RankResultRandomBox( ResultRank rank, int boxUID)
	{
		// Before all tutorials are finished, the box is obtained whatever the rank. After that,
		// only first place tries to obtain it, and the other listed ranks return false without
		// calling ItemDB.
		if( ItemDB.Check_TutorialFinished_All() == false )
		{
			ItemDB.Set_TutorialVersion(UserInformation.E_TUTORIAL_CHECK.RACE_REWARD_BOX);
			return ItemDB.Process_ObtainRandomBox(boxUID);
		}
		else
		{
			switch(rank)
			{
			case ResultRank.Rank_1ST:
				return ItemDB.Process_ObtainRandomBox(boxUID);

			case ResultRank.Rank_2ST:
			case ResultRank.Rank_3ST:
			case ResultRank.Rank_4ST:
			case ResultRank.Rank_Retire:
				return false;
			}
		}

		// This is reached only for a rank outside the listed cases, such as Rank_Playing.
		return false;
	}

	public void Progress_ShowRaceResult(PlayerRaceData player)
	{
		// Only PVE_4PLAYER, WORLD_GRAND_PRIX and FREE_MODE are handled, so any other mode shows
		// nothing.
		if( DownHillRider.Instance.Check_GameMode(RIDING_GAME_MODE.PVE_4PLAYER) )
		{
			Progress_ActivePanel(normalResultPanel.gameObject);

			// The sound follows Player 1's rank, not the rank of the player argument.
			if( DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).Check_ResultRank(ResultRank.Rank_1ST) )
			{
				SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.singleWin);
			}
			else
			{
				SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.singleLose);
			}

			StartCoroutine(Progress_PopupSwapToReward(player));
		}
		else if( DownHillRider.Instance.Check_GameMode(RIDING_GAME_MODE.WORLD_GRAND_PRIX))
		{
			if( DownHillRider.Instance.GetPlayerData(PlayerNum.Player_Num1).Check_ResultRank(ResultRank.Rank_1ST) )
			{
				SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.singleWin);
			}
			else
			{
				SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.singleLose);
			}

			Progress_ActivePanel(worldResultPanel.gameObject);

			StartCoroutine(Progress_PopupSwapToGrandPrixReward(player));
		}
		
		else if( DownHillRider.Instance.Check_GameMode(RIDING_GAME_MODE.FREE_MODE))
		{
			Progress_ActivePanel(freeResultPanel.gameObject);
			
			SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.singleWin);
			
			StartCoroutine(Progress_PopupFreeModeResult());
		}
	}

	private IEnumerator Progress_PopupSwapToReward(PlayerRaceData player)
	{
		// The reward popup appears four seconds after the result panel.
		yield return new WaitForSeconds(4.0f);

		int chapterIndex = GameStruct.Instance.Get_ChapterIndex();
		int boxUID = (int)TableManager.Get_RandomBoxReward(chapterIndex);

		if( ItemDB.Check_TutorialFinished_All() == false)
		{
			// Unfinished tutorials always give the bronze box instead of the chapter's reward box.
			boxUID = (int)TYPE_KEY.ITEM_RANDOMBOX_BRONZE;
			bool canObtainBox = Progress_RankResultRandomBox(player.Get_ResultRank(), boxUID);
			randomBoxResultUI.Active_Panel(boxUID, canObtainBox);

			ItemDB.Set_TutorialVersion(UserInformation.E_TUTORIAL_CHECK.RACE_REWARD_BOX);
		}
		else
		{
			switch ( player.Get_ResultRank() )
			{
			case ResultRank.Rank_1ST:
				bool canObtainBox = Progress_RankResultRandomBox(player.Get_ResultRank(), boxUID);
				randomBoxResultUI.Active_Panel(boxUID, canObtainBox);
				break;

			case ResultRank.Rank_2ST:
			case ResultRank.Rank_3ST:
			case ResultRank.Rank_4ST:
			case ResultRank.Rank_Retire:
			// Any rank other than first, including an unexpected value, shows the no-box popup.
			default:
				noBoxResultUI.Active_Panel(player.Get_ResultRank());
				break;
			}
		}

		
		// The race finish and the rank statistic are recorded whichever popup was shown.
		ItemDB.Get_CharacterDB().Progress_RaceFinish();
		
		ItemDB.Get_CharacterDB().Add_StatisticsValue(player.Get_ResultRank().Get_RaceResultStatisticsKey(), 1);
	}

	private IEnumerator Progress_PopupSwapToGrandPrixReward(PlayerRaceData player)
	{
		yield return new WaitForSeconds(4.0f);

		switch (player.Get_ResultRank() )
		{
		case ResultRank.Rank_1ST:
			Progress_ObtainGrandPrixReward();
			break;
			
		case ResultRank.Rank_2ST:
		case ResultRank.Rank_3ST:
		case ResultRank.Rank_4ST:
		case ResultRank.Rank_Retire:
		default:
			noBoxResultUI.Active_Panel(player.Get_ResultRank());
			break;
		}

		// World grand prix results are counted under their own statistics key.
		ItemDB.Get_CharacterDB().Add_StatisticsValue(player.Get_ResultRank().Get_WGPResultStatisticsKey(), 1);
	}

	/// <summary>
	/// A first win against a boss pays its clear reward and adds one to the boss-clear count, while
	/// later wins pay the repeat reward. One specific boss ID instead sends two mails and swaps the
	/// world panel for the grand master popup.
	/// </summary>
	private void Progress_ObtainGrandPrixReward()
	{
		int bossUID = GlobalDataManager.GetInstance().iEnemyCharIdx;

		WorldGrandPrixBossData bossData = TableManager.GetInstance().GetWorldGrandPrixBossData( bossUID );

		if( ItemDB.Get_CharacterDB().Check_BossClear(bossUID) == false)
		{
			//첫승리일경우

			if( bossUID == 29000001)
			{
				ItemDB.Progress_ObtainMail(42010099, 60002367);
				ItemDB.Progress_ObtainMail(41010099, 60002367);

				worldResultPanel.gameObject.SetActive(false);
				grandMasterResultUI.SetActive(true);

			}
			else
			{
				RewardInfo rewardInfo = bossData.clearReward;
				int rewardUID = rewardInfo.iRewardIdx;

				// Rank_1ST is passed so that the box is also granted once tutorials are done.
				bool canObtainBox = Progress_RankResultRandomBox(ResultRank.Rank_1ST, rewardUID);
				randomBoxResultUI.Active_Panel(rewardUID, canObtainBox);
			}


			ItemDB.Get_CharacterDB().Add_StatisticsValue(E_STATISTICS_KEY.KEY_WGP_BOSS_CLEAR_COUNT, 1);
		}
		else
		{
			//반복 승리일경우
			RewardInfo rewardInfo = bossData.repeatReward;
			int rewardUID = rewardInfo.iRewardIdx;
			
			bool canObtainBox = Progress_RankResultRandomBox(ResultRank.Rank_1ST, rewardUID);
			randomBoxResultUI.Active_Panel(rewardUID, canObtainBox);

		}
		
		// This runs after Check_BossClear has been read, so it cannot change which branch ran this
		// time.
		ItemDB.Get_CharacterDB().Set_BossClear(bossData);
		
	}

	private IEnumerator Progress_PopupFreeModeResult()
	{
		yield return new WaitForSeconds(4.0f);

		noBoxResultUI.Active_FreePanel();
	}

	public void Refresh_ShowPopupResult(PlayerRaceData player)
	{
		// Player_Num_None returns early and leaves the popup untouched.
		if( player.Check_PlayerNum(PlayerNum.Player_Num_None) == true )
			return;

		string resultPath = string.Empty;

		// A rank outside these five leaves the path empty.
		if( player.Check_ResultRank(ResultRank.Rank_1ST) == true)
		{
			resultPath = "ui_multiplay_result_1st";
		}
		else if( player.Check_ResultRank(ResultRank.Rank_2ST) == true)
		{
			resultPath = "ui_multiplay_result_2nd";
		}
		else if( player.Check_ResultRank(ResultRank.Rank_3ST) == true)
		{
			resultPath = "ui_multiplay_result_3rd";
		}
		else if( player.Check_ResultRank(ResultRank.Rank_4ST) == true)
		{
			resultPath = "ui_multiplay_result_4th";
		}
		else if( player.Check_ResultRank(ResultRank.Rank_Retire) == true)
		{
			resultPath = "ui_multiplay_result_retire";
		}
		// Tutorial mode always shows the first-place sprite.
		if ( DownHillRider.Instance.Check_GameMode(RIDING_GAME_MODE.TUTORIAL))
			resultPath = "ui_multiplay_result_1st";

		if ( !ItemDB.Check_TutorialFinished_Race()  )
		{
			popUpRank.gameObject.SetActive(false);
		}


		popUpRank.spriteName = resultPath;

		Progress_ActivePanel(popUpResultPanel);
		// The rank sprite is turned on here whichever branch ran above.
		popUpRank.gameObject.SetActive(true);
	}
}
