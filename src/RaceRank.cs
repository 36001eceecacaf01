/*
 * Shows a numeric rank with its English suffix; ranks outside 1 to 4 show the number with no
 * suffix.
 */
using UnityEngine;

public class RaceRank : MonoBehaviour
{
	[SerializeField] private UILabel playerRank;
	[SerializeField] private UILabel rankSuffix;

	public void Refresh_RankInfo(int rank)
	{
		playerRank.text = rank.ToString();
		rankSuffix.text = Get_SuffixString(rank);
	}

	private string Get_SuffixString(int rank)
	{
		switch (rank) {
		case 1:
			return "st";
		case 2:
			return "nd";
		case 3:
			return "rd";
		case 4:
			return "th";
		}

		return string.Empty;
	}
}
