/*
 * Starts every listed NPC's delayed cheer coroutine when a collider named GoalColliderRider, from
 * another hierarchy, enters this trigger.
 */
using System.Collections.Generic;
using UnityEngine;

public class NPCCheerPoint : MonoBehaviour
{
	public List<NPC> cheerNpcList;

	private void Start()
	{
		// Deactivated at start, so no trigger fires until the object is activated again.
		base.gameObject.SetActive(false);
	}

	private void OnTriggerEnter(Collider other)
	{
		if (!(other.transform.root == base.transform.root) && other.name.Contains("GoalColliderRider"))
		{
			for (int i = 0; i < cheerNpcList.Count; i++)
			{
				StartCoroutine(cheerNpcList[i].DelayCheerAnimation());
			}
		}
	}
}
