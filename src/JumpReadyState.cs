/*
 * Animator state for getting ready to jump. Its only effect is setting the NotJump bool to true
 * when the state exits.
 */
using UnityEngine;

public class JumpReadyState : StateMachineBehaviour
{
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetBool("NotJump", true);
	}
}
