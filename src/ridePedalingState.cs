/*
 * Its only override, the per-frame update, is empty, so the state runs no code.
 */
using UnityEngine;

public class ridePedalingState : StateMachineBehaviour 
{
	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}
}
