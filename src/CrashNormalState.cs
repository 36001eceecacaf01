/*
 * Handles a crash animator state. On entry it turns off the rider's bike collider, turns off the
 * jump camera for that rider's player slot and clears several skill triggers. On exit it starts
 * the respawn and clears the fail-skill trigger.
 */
using UnityEngine;

public class CrashNormalState : StateMachineBehaviour
{
	private RiderControll riderSteve;
	private CamBasePos cameraBasePos;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
        // 크래시 노말 State

        riderSteve = animator.GetComponent<RiderControll>();
		riderSteve.Set_BikeCollider(false);

		cameraBasePos = CameraMgr.Instance.GetCamBasePos(riderSteve.Get_PlayerNum);
		cameraBasePos.SetJumpCam(false);

		animator.ResetTrigger("SteveSkill01Trigger");
		animator.ResetTrigger("SteveSkill02Trigger");
		animator.ResetTrigger("SteveSkill03Trigger");
		animator.ResetTrigger("SteveSkill04Trigger");
		animator.ResetTrigger("SteveSkill06Trigger");
	}

	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// The rider is only set in OnStateEnter, so an exit with no earlier entry skips the
		// respawn.
		if (riderSteve == null)
		{
			return;
		}

        riderSteve.Progress_Respawn();
        animator.ResetTrigger("FailSkillTrigger");
	}
}
