/*
 * Forwards one rider's result to the banner at the given index of its inspector-set array.
 */
using UnityEngine;

public class ResultPanel : MonoBehaviour {
	[SerializeField]
	private MatchResultsBanner[] matchResultsBanners;

	public void Init_RiderResultData( int index, PlayerNum playerNum, int rank, string resultTime, int bodyID)
	{
		matchResultsBanners[index].Refresh_MatchResult(playerNum, rank, resultTime, bodyID);
	}

}
