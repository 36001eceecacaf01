/*
 * Runs the first skill animation: entry attaches two effects to the rider's frame bone and plays
 * its sound, every update passes control to the rider's skill-fail progress step, and exit removes
 * whichever effects exist.
 */
using UnityEngine;

public class SteveSkill01State : StateMachineBehaviour 
{
	private RiderControll			riderSteve;
	private EffectObj				skillEffect01;
	private EffectObj				skillEffect02;
	
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve = animator.GetComponent<RiderControll>();


		skillEffect01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_01, riderSteve.boneFrame, Vector3.zero);
		skillEffect02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_01_01, riderSteve.boneFrame, Vector3.zero);
		
		SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillRoller);
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve.Progress_SkillFail();
	}

	/// <summary>
	/// Each effect is checked and nulled, so a second exit cannot remove it twice.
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
