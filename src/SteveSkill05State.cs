/*
 * Runs the fifth skill animation: entry places one effect on the rider's left foot bone and
 * another on its frame bone and plays its sound, each update calls the rider's skill-fail progress
 * step, and exit removes both effects.
 */
using UnityEngine;

public class SteveSkill05State : StateMachineBehaviour 
{
	private RiderControll			riderSteve;
	private EffectObj				skillEffect01;
	private EffectObj				skillEffect02;


	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve = animator.GetComponent<RiderControll>();

		skillEffect01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_05, riderSteve.boneLFoot, Vector3.zero);
		skillEffect02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_05_01, riderSteve.boneFrame, Vector3.zero);

		

		SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillRightKick);
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve.Progress_SkillFail();
	}
	
	/// <summary>
	/// Each effect is released on its own, so one missing effect does not stop the other being
	/// removed.
	/// </summary>
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if(skillEffect01 != null)
		{
			skillEffect01.DeadSelf();
			skillEffect01 = null;
		}

		if(skillEffect02 != null)
		{
			skillEffect02.DeadSelf();
			skillEffect02 = null;
		}
	}
}
