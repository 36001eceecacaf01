using UnityEngine;

public class RankMarkerList : MonoBehaviour 
{

	private void Start()
	{
		InitAllRankMaker();									//각 랭크마커 번호를 지정해줌
	}

	/// <summary>
	/// Numbers the child markers from 1 in hierarchy order, skipping any child without a marker.
	/// The order of children sets the rank order.
	/// </summary>
	private void InitAllRankMaker()
	{
		int iRankVal = 1;												// RankMarker(번호) 값
		RankMarkerObj rankMarker = null;

		foreach(Transform child in transform)						// 컨테이너 하위 자식들
		{
			rankMarker = child.gameObject.GetComponent<RankMarkerObj>();// 순회하는 자식의 랭크마커 컴포넌트를 가져옴
			if( rankMarker != null)									// 널이 아니면
			{
				rankMarker.InitRankMarker(iRankVal);				// RankMarker 초기화 함수 호출 후 iRankVal 증가
				iRankVal++;
			}
		}
	}
}
