/*
 * Entering the riding state returns the opponent to normal riding: its wheel colliders are turned
 * back on if they were off, and two triggers are cleared.
 */
using UnityEngine;

public class AIRideBikeState : StateMachineBehaviour
{
    RGSK.OpponentControl opponentControl;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        opponentControl = animator.GetComponent<RGSK.OpponentControl>();
        if(opponentControl == null)
            return;

		if (!opponentControl.Check_WheelColliderActive ()) 
		{
			opponentControl.Set_ActiveWheelColliders (true);
		}

		// Clearing these triggers drops any fall or skill-success request still set from earlier,
		// so it cannot later start a transition out of riding.
		animator.ResetTrigger ("FallToGroundTrigger");
		animator.ResetTrigger("SkillSuccessTrigger");
    }

	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}
}
