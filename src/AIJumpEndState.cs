/*
 * On entering the jump-end state, reports a successful skill for the opponent on the animator's
 * object, but only when a skill was recorded.
 */
using UnityEngine;

public class AIJumpEndState : StateMachineBehaviour
{
    RGSK.OpponentControl opponetControl;
    
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        opponetControl = animator.GetComponent<RGSK.OpponentControl>();
        if (opponetControl == null)
            return;

        // Both SKILL_NONE and the enum's zero value count as no skill, so neither one leads to a
        // success.
        if (opponetControl.curSkill != SteveSkill.SKILL_NONE && opponetControl.curSkill != default(SteveSkill))
        {
            opponetControl.Progress_SkillSuccess();
        }
    }
}
