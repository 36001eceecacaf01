/*
 * On entering the state, fires the gym-complete effect 0.05 units above the SynezaCharacter's
 * effect dummy with a dead time of 1.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class SynezaGymStateFinish : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Vector3 effectPos = new Vector3(0.0f, 0.05f, 0.0f);
        // Throws if the animator object has no SynezaCharacter.
        EffectMgr.GetInstance().FireEffectByDeadTime(EffectMgr.EFFECT_TYPE.HOME_SCENE_COMPLETE_GYM, animator.GetComponent<SynezaCharacter>().effectDummy, 1, effectPos);

    }
}
