/*
 * On entering the success state, adds the energy DownHillRider gives for the opponent's current
 * skill to its boost gauge, and clears the success trigger on exit.
 */
using UnityEngine;

public class AISkillSuccess : StateMachineBehaviour
{
    RGSK.OpponentControl opponetControl;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        opponetControl = animator.GetComponent<RGSK.OpponentControl>();

        opponetControl.Progress_AddBoostGage(DownHillRider.Instance.Get_SkillBoostEnergy(opponetControl.curSkill));
    }

	public override void OnStateExit(Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
	{
		// Reset on exit so a trigger left set cannot start another success transition.
		opponetControl.animator.ResetTrigger("SkillSuccessTrigger");
    }
}
