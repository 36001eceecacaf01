/*
 * On entering a skill jump-start state, records SKILL_01 as the opponent's current skill, which
 * the success and jump-end states later read.
 */
using UnityEngine;

public class AISkillJumpStartState : StateMachineBehaviour
{
    RGSK.OpponentControl opponetControl;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        opponetControl = animator.GetComponent<RGSK.OpponentControl>();
        if (opponetControl == null)
            return;

        opponetControl.curSkill = SteveSkill.SKILL_01;
    }
}
