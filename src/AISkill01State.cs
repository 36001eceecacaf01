/*
 * While a skill animation plays, watches for the opponent touching the ground and reports a failed
 * skill at most once per entry into the state.
 */
using UnityEngine;

public class AISkill01State : StateMachineBehaviour
{
    RGSK.OpponentControl opponetControl;
    /// <summary>
    /// Reset on each entry, so the failure is reported once and not on every frame the opponent
    /// stays grounded.
    /// </summary>
    bool bFailSkill;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        opponetControl = animator.GetComponent<RGSK.OpponentControl>();
        if (opponetControl == null)
            return;

        bFailSkill = false;
    }

	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if(opponetControl.Check_Ground() && !bFailSkill)
        {
            bFailSkill = true;
            opponetControl.Progress_FailSkill();
        }
        
	}
}
