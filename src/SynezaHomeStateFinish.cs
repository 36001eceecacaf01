using UnityEngine;

public class SynezaHomeStateFinish : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        SynezaCharacter link = animator.GetComponent<SynezaCharacter>();

        // Placed 2.8 units above the dummy and lasts 1 second, using Syneza's own home effect.
        Vector3 effectPos = new Vector3(0.0f, 2.8f, 0.0f);
        EffectMgr.GetInstance().FireEffectByDeadTime(EffectMgr.EFFECT_TYPE.HOME_SCENE_COMPLETE_HOME_SYNEZA, link.effectDummy, 1, effectPos);
    }
}
