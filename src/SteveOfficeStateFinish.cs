/*
 * On entering the state, fires the office-complete effect at the SteveCharacter's dummy, provided
 * the character and SoundMgr.Instance exist. It then deactivates a scene object found by name.
 */
using UnityEngine;

public class SteveOfficeStateFinish : StateMachineBehaviour {
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        SteveCharacter link = animator.GetComponent<SteveCharacter>();
        if (link == null) return;
        if (SoundMgr.Instance == null) return;

        Vector3 effectPos = Vector3.zero;
        EffectMgr.GetInstance().FireEffectByDeadTime(EffectMgr.EFFECT_TYPE.HOME_SCENE_COMPLETE_OFFICE, link.effectDummy, 1, effectPos);

        // Hides the object named OfficeGrayFile if it is present and active; a missing object is
        // simply skipped.
        GameObject go = GameObject.Find("OfficeGrayFile");
        if (go != null)
        {
            go.SetActive(false);
        }
    }
}
