/*
 * Stores the animated object's Rigidbody when the booster state is entered. On each update it
 * looks the Rigidbody up again if it is still missing.
 */
using UnityEngine;

public class BoosterModeState : StateMachineBehaviour
{
	private Rigidbody riderRigidbody;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderRigidbody = animator.GetComponent<Rigidbody>();
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (riderRigidbody == null)
		{
			riderRigidbody = animator.GetComponent<Rigidbody>();
			return;
		}
	}
}
