/*
 * While the right drift state is active, shows two right high-speed drift effects attached to the
 * animator's object and removes them when the state exits.
 */
using UnityEngine;

public class DriftRightAI : StateMachineBehaviour
{
    /// <summary>
    /// Hold the spawned effects until exit; each is set to null after removal so it is not removed
    /// a second time.
    /// </summary>
    private EffectObj driftEffect01;
    private EffectObj driftEffect02;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        driftEffect01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_DRIFT_RIGHT_HIGHSPEED_01, animator.gameObject, Vector3.zero);
        driftEffect02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_DRIFT_RIGHT_HIGHSPEED_02, animator.gameObject, Vector3.zero);
    }

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// Each effect is checked on its own, so a missing one does not stop removal of the other.
		if (driftEffect01 != null)
		{
			driftEffect01.DeadSelf();
			driftEffect01 = null;
		}

		if (driftEffect02 != null)
		{
			driftEffect02.DeadSelf();
			driftEffect02 = null;
		}
	}
}
