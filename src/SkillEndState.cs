/*
 * Entering the skill-end state calls the rider's success-skill progress step once per entry.
 */
using UnityEngine;

public class SkillEndState : StateMachineBehaviour 
{
	private RiderControll			riderSteve;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve = animator.GetComponent<RiderControll>();


		riderSteve.Progress_SuccessSkill();

	}
}
