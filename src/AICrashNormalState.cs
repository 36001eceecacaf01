/*
 * On entering this Animator state, turns off the wheel colliders of the opponent on the animator's
 * object, doing nothing if none is found.
 */
using UnityEngine;
public class AICrashNormalState : StateMachineBehaviour
{
    RGSK.OpponentControl opponentControl;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        opponentControl = animator.GetComponent<RGSK.OpponentControl>();

        if (opponentControl == null)
            return;
            
		opponentControl.Set_ActiveWheelColliders (false);
    }
}
