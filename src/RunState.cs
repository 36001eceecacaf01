/*
 * Ties a run effect and the runner's sound to the run state: both start on entry and stop on exit.
 * Without a runner component entry does nothing, and exit still removes any effect and stops any
 * sound that exists.
 */
using UnityEngine;

public class RunState : StateMachineBehaviour 
{
	private RunnerControll			runnerControl;
	private EffectObj				runEffectObj;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		runnerControl = animator.GetComponent<RunnerControll>();

		if (null == runnerControl)
		{
			return;
		}


		runEffectObj = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RUN, animator.gameObject, Vector3.zero);


		if (null != runnerControl.runnerSound)
		{
			runnerControl.runnerSound.Play();
		}
	}


	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if ( runEffectObj != null)
		{
			runEffectObj.DeadSelf();
			runEffectObj = null;
		}
		if (null != runnerControl && null != runnerControl.runnerSound)
		{
			runnerControl.runnerSound.Stop();
		}
	}
}
