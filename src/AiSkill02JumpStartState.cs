/*
 * On entering this jump-start state, marks SKILL_02 as the opponent's current skill, which later
 * decides success handling and the boost energy awarded.
 */
using UnityEngine;

public class AiSkill02JumpStartState : StateMachineBehaviour
{
    RGSK.OpponentControl opponetControl;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        opponetControl = animator.GetComponent<RGSK.OpponentControl>();
        if (opponetControl == null)
            return;

        opponetControl.curSkill = SteveSkill.SKILL_02;
    }
}
