/*
 * On entering a save-point trigger, hands that point to the first assigned controller, checked in
 * order: player rider, AI rider, runner.
 */
using UnityEngine;

public class RespawnCenser : MonoBehaviour {

	[SerializeField]
	private RiderControll riderSteve;
	[SerializeField]
	private RGSK.OpponentControl riderAI;
	[SerializeField]
	private RunnerControll runner;

	private void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.layer == LayerMask.NameToLayer("SavePoint"))						// 만약 레이어마스크가 SavePoint와 같으면
		{
			if( riderSteve != null ) 												// 캐릭터에 설정된 값이 있고
			{
				riderSteve.Set_RespawnTransform(other.gameObject);				// 그 값을 셋팅해줌
			}
			else if( riderAI != null )
			{
				// The AI rider takes the trigger's transform, while the other two take its
				// GameObject.
				riderAI.Set_RespawnTransform( other.transform );
			}
			else if( runner != null )
			{
				runner.SetRespawnObj( other.gameObject );
			}
		}
	}
}
