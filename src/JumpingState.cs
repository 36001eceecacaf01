/*
 * Waits in the jump state for the rigidbody's vertical velocity to turn negative, the top of the
 * arc, then clears all its constraints; bHighest, reset on entry, limits this to once per entry.
 */
using UnityEngine;

public class JumpingState : StateMachineBehaviour 
{	
	private Rigidbody riderRigidbody;

	private bool bHighest;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderRigidbody		= animator.GetComponent<Rigidbody>();

		if (null == riderRigidbody)
		{
			return;
		}

		bHighest = false;
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
		if (riderRigidbody.velocity.y < 0f && !bHighest)
		{
			bHighest = true;
			riderRigidbody.constraints = RigidbodyConstraints.None;
			
		}
	}
}
