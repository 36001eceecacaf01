/*
 * Handles landing from a jump. On entry it plays the landing sound, sets the rider's pitch to
 * zero, restarts the booster animation if boosting is still on, and spawns a landing effect. On
 * exit it turns off the jump camera and removes the effect.
 */
using UnityEngine;

public class JumpEndState : StateMachineBehaviour
{
	private RiderControll riderSteve;
	private CamBasePos cameraBasePos;
	private EffectObj jumpEndEffect;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve = animator.GetComponent<RiderControll>();
		SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.bikeLandingSound);
		// Keeps the rider's current y and z angles and sets the x angle to zero.
		riderSteve.transform.localRotation = Quaternion.Euler(0, riderSteve.transform.eulerAngles.y, riderSteve.transform.eulerAngles.z);

		cameraBasePos = CameraMgr.Instance.GetCamBasePos(riderSteve.Get_PlayerNum);

		// 부스터 타고 있을때 다시 부스터 켜기
		if (riderSteve.Check_IsBoost())
		{
			animator.SetTrigger("BoosterStartTrigger");
		}

		jumpEndEffect = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_JUMP_END, animator.gameObject, Vector3.zero);
	}

	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		cameraBasePos.SetJumpCam(false);

		// The effect is released once and the field cleared, so a second exit does nothing here.
		if (jumpEndEffect != null)
		{
			jumpEndEffect.DeadSelf();
			jumpEndEffect = null;
		}
	}
}
