/*
 * On entering the state, fires the home-complete effect 2.8 units above the SteveCharacter's
 * effect dummy with a dead time of 1. It throws if no SteveCharacter is present.
 */
using UnityEngine;

public class SteveHomeStateFinish : StateMachineBehaviour {
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        SteveCharacter link = animator.GetComponent<SteveCharacter>();

        Vector3 effectPos = new Vector3(0.0f, 2.8f, 0.0f);
        EffectMgr.GetInstance().FireEffectByDeadTime(EffectMgr.EFFECT_TYPE.HOME_SCENE_COMPLETE_HOME, link.effectDummy, 1, effectPos);
    }
}
