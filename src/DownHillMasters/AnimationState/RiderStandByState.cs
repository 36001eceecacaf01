/*
 * Caches the rider on entry so that, when the animator leaves this stand-by state, the rider's
 * bike collider is switched back on; without a rider component, exit does nothing.
 */
using UnityEngine;

namespace DownHillMasters.AnimationState
{
	public class RiderStandByState : StateMachineBehaviour 
	{
		private RiderControll			riderSteve;

		override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			riderSteve = animator.GetComponent<RiderControll>();
		}

		override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (null == riderSteve)
			{
				return;
			}

			riderSteve.Set_BikeCollider(true);

		}
	}
}
