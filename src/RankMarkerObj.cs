/*
 * Names a marker after its number and encodes that number in its y scale as 1 + 0.001 × n.
 */
using UnityEngine;

public class RankMarkerObj : MonoBehaviour 
{
	public void InitRankMarker(int iRankVal)
	{
		string strRankMarkerName = "RankMarker" + iRankVal;
		name = strRankMarkerName;										// 내 오브젝트 이름을 해당 이름으로 사용함

		Vector3 newScale = transform.localScale;
		newScale.y = 0.001f * iRankVal;
		newScale.y++;

		transform.localScale = newScale;
	}
}
