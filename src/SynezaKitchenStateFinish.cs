/*
 * Entering the kitchen state fires the office-complete effect type at the SynezaCharacter's effect
 * dummy, with no offset and a dead time of 1.
 */
using UnityEngine;

public class SynezaKitchenStateFinish : StateMachineBehaviour {
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        SynezaCharacter link = animator.GetComponent<SynezaCharacter>();

        Vector3 effectPos = Vector3.zero;
        EffectMgr.GetInstance().FireEffectByDeadTime(EffectMgr.EFFECT_TYPE.HOME_SCENE_COMPLETE_OFFICE, link.effectDummy, 1, effectPos);
    }
}
