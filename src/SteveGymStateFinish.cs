/*
 * On entering the state, fires the gym-complete effect 0.05 units above the SteveCharacter's
 * effect dummy with a dead time of 1.
 */
using UnityEngine;

public class SteveGymStateFinish : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Vector3 effectPos = new Vector3(0.0f, 0.05f, 0.0f);
        EffectMgr.GetInstance().FireEffectByDeadTime(EffectMgr.EFFECT_TYPE.HOME_SCENE_COMPLETE_GYM, animator.GetComponent<SteveCharacter>().effectDummy, 1, effectPos);
    }
}
