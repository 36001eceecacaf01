/*
 * When this object touches one tagged ResetPlane, it calls respawn on the IRespawn component taken
 * from the configured object.
 */
using UnityEngine;

public class ResetSensor : MonoBehaviour
{
	[SerializeField]
	private GameObject obj;
	[SerializeField]
	private IRespawn respawn;

	private void Start()
	{
		respawn = obj.GetComponent<IRespawn>();
	}

	void OnTriggerEnter(Collider other)
	{
		if( other.tag == "ResetPlane" )
		{
			respawn.Progress_Respawn();
		}
	}
}
