/*
 * Counts down two seconds from entry, subtracting Time.deltaTime each update, and sets bIsAction
 * once the timer reaches zero; the timer restarts on each entry, the flag does not.
 */
using UnityEngine;

public class WinState : StateMachineBehaviour 
{
	private float					fTime;
	private bool					bIsAction;
	private RiderControll			riderSteve;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		fTime = 2f;

		riderSteve = animator.GetComponent<RiderControll>();

		if (null == riderSteve)
		{
			return;
		}
	}


	override public void OnStateUpdate (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
	{
		if (fTime > 0)
		{
			fTime -= Time.deltaTime;
		}
		else
		{
			if (!bIsAction)
			{
				bIsAction = true;
			}
		}


	}
}
