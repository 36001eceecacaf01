/*
 * Reads a marker number from the y scale of a rank-marker trigger and passes it to the first
 * assigned controller: player rider, AI rider or runner.
 */
using UnityEngine;

public class RankMakerCenser : MonoBehaviour {

	[SerializeField]
	private RiderControll riderSteve;
	[SerializeField]
	private RGSK.OpponentControl riderAI;
	[SerializeField]
	private RunnerControll runner;

	private void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.layer == LayerMask.NameToLayer("RankMarker"))							// 만약 레이어마스크가 RankMarker와 같으면
		{
			float fYScale = other.gameObject.transform.localScale.y;
			// RankMarkerObj sets y to 1 + 0.001 × n, so marker 7 gives 1.007, which becomes 1007
			// here and 7 after the subtraction below.
			float fYWork = fYScale * 1000.0f;
			
			// Convert.ToInt32 rounds to the nearest integer, so float error such as 1006.9999
			// still gives 1007.
			int iRankMarkerNum = System.Convert.ToInt32(fYWork);
			iRankMarkerNum -= 1000;															// 기준보다 1000정도 높기때문에 기준값으로 만듬
			if( riderSteve != null) 														// 캐릭터에 설정된 값이 있고
			{
				riderSteve.Set_RankWeight(iRankMarkerNum, other.gameObject);
			}
			else if( riderAI != null )
			{
				riderAI.Set_RankWeight( iRankMarkerNum, other.gameObject );
			}
			else if( runner != null )
			{
				runner.SetRankWeight( iRankMarkerNum, other.gameObject );
			}

		}
	}

}
