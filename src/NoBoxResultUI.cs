/*
 * Shows the end-of-race panel when no box is awarded. Active_Panel turns on the root and picks a
 * win or lose panel from the rank: in World Grand Prix only first place wins, and in other modes
 * the top three do. The win label's TextKey comes from Get_RankKey, which returns 0 for ranks it
 * does not list.
 */
using UnityEngine;

public class NoBoxResultUI : MonoBehaviour
{
	[SerializeField] GameObject losePanel;
	[SerializeField] GameObject worldLosePanel;
	[SerializeField] GameObject winPanel;
	[SerializeField] GameObject freePanel;

	[SerializeField] UILabel winLabel;

	/// <summary>
	/// Only enables the free panel; it does not change the win or lose panels.
	/// </summary>
	public void Active_FreePanel()
	{
		this.gameObject.SetActive (true);
		freePanel.SetActive (true);
	}

	public void Active_Panel (ResultRank resultRank)
	{
		this.gameObject.SetActive (true);

		if(DownHillRider.Instance.Check_GameMode (RIDING_GAME_MODE.WORLD_GRAND_PRIX))
		{
			switch (resultRank) {
			case ResultRank.Rank_1ST:
				Init_WinPanel (resultRank);
				break;
			default:
				Init_WorldLosePanel ();
				break;
			}

			return;
		}

		switch (resultRank) {
		case ResultRank.Rank_1ST:
		case ResultRank.Rank_2ST:
		case ResultRank.Rank_3ST:
			Init_WinPanel (resultRank);
			break;

		default:
			Init_LosePanel ();
			break;
		}
	}



	void Init_WinPanel (ResultRank resultRank)
	{
		losePanel.SetActive (false);
		winPanel.SetActive (true);

		winLabel.TextKey = Get_RankKey (resultRank);
	}

	/// <summary>
	/// Maps a rank to short English text: Rank_Retire gives "LOSE" and unlisted ranks give an empty
	/// string.
	/// </summary>
	string Get_Rank (ResultRank resultRank)
	{
		switch (resultRank) {
		case ResultRank.Rank_1ST:
			return "1st";

		case ResultRank.Rank_2ST:
			return "2nd";

		case ResultRank.Rank_3ST:
			return "3rd";

		case ResultRank.Rank_4ST:
			return "4th";

		case ResultRank.Rank_Retire:
			return "LOSE";

		default:
			return string.Empty;
		}
	}

	int Get_RankKey (ResultRank resultRank)
	{
		switch (resultRank) {
		case ResultRank.Rank_1ST:
			return 60002271;

		case ResultRank.Rank_2ST:
			return 60002272;

		case ResultRank.Rank_3ST:
			return 60002273;

		case ResultRank.Rank_4ST:
			return 60002274;

		case ResultRank.Rank_Retire:
			return 60002276;

		default:
			return 0;
		}
	}

	void Init_WorldLosePanel ()
	{
		losePanel.SetActive (false);
		winPanel.SetActive (false);
		worldLosePanel.SetActive (true);
	}

	void Init_LosePanel ()
	{
		losePanel.SetActive (true);
		winPanel.SetActive (false);
	}
}
