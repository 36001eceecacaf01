/*
 * Entering the pedicure state fires the home-complete effect 2.8 units above Marie's effect dummy.
 * Leaving the state calls TakeOnShose on the same character.
 */
using UnityEngine;

public class PedicureStateFinish : StateMachineBehaviour {
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        MarieCharacter link = animator.GetComponent<MarieCharacter>();
        if (link == null) return;

        Vector3 effectPos = new Vector3(0.0f, 2.8f, 0.0f);
        EffectMgr.GetInstance().FireEffectByDeadTime(EffectMgr.EFFECT_TYPE.HOME_SCENE_COMPLETE_HOME, link.effectDummy, 1, effectPos);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        MarieCharacter link = animator.GetComponent<MarieCharacter>();
        // Both callbacks do nothing when the animator has no MarieCharacter.
        if (link != null)
            link.TakeOnShose();
    }
}
