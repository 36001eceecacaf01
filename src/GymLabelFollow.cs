/*
 * On Start, makes the UIFollowTarget track this object's transform and enables it.
 */
using UnityEngine;

public class GymLabelFollow : MonoBehaviour 
{
	public UIFollowTarget myFollow;

	void Start ()
	{
		myFollow.target = gameObject.transform;
		myFollow.enabled = true;
	}
}
