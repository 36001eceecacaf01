/*
 * Attaches to an animator state; its exit callback takes no action.
 */
using UnityEngine;

public class RunArrivalState : StateMachineBehaviour
{
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        
    }
}
