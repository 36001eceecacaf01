/*
 * When the car start state begins, plays the bus start sound once and spawns two car-start effects
 * on the animator's object.
 */
using UnityEngine;

public class SteerCarStartState : StateMachineBehaviour {
    SoundMgr soundMgr;
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The clip comes from the object named SoundMgr, while playback goes through
        // SoundMgr.Instance. Nothing plays or spawns if that object has no SoundMgr.
        soundMgr = GameObject.Find("SoundMgr").GetComponent<SoundMgr>();
        if (soundMgr == null)
            return;

        SoundMgr.Instance.PlayOneShot(soundMgr.racingStartbus);

        EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_CAR_START_01,
        animator.gameObject, Vector3.zero);

        EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_CAR_START_02,
        animator.gameObject, Vector3.zero);

    }
}
