/*
 * Fires the office-complete effect at the MarieCharacter's effect dummy, with no offset and a dead
 * time of 1, when the state is entered.
 */
using UnityEngine;

public class MarieOfficeStateFinish : StateMachineBehaviour {
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        MarieCharacter link = animator.GetComponent<MarieCharacter>();
        // The effect is skipped unless both the character and SoundMgr.Instance exist.
        if (link == null) return;
        if (SoundMgr.Instance == null) return;

        Vector3 effectPos = Vector3.zero;
        EffectMgr.GetInstance().FireEffectByDeadTime(EffectMgr.EFFECT_TYPE.HOME_SCENE_COMPLETE_OFFICE, link.effectDummy, 1, effectPos);
    }
}
