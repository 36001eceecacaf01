/*
 * Runs the seventh skill animation: entry fires four effects without a sound, each update calls
 * the rider's skill-fail progress step, and exit removes every effect that exists.
 */
using UnityEngine;

public class SteveSkill07State : StateMachineBehaviour 
{
	private RiderControll				riderSteve;
	private EffectObj					skillEffect01;
	private EffectObj					skillEffect02;
	private EffectObj					skillEffect03;
	private EffectObj					skillEffect04;


	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve = animator.GetComponent<RiderControll>();

		if (null == riderSteve)
		{
			return;
		}

		// The effect types used here are the SKILL_08 set: two centre effects on the rider's
		// object and spine bone, then one per foot bone.
		skillEffect01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_08_C01, riderSteve.gameObject, Vector3.zero);
		skillEffect02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_08_C02, riderSteve.boneSpine, Vector3.zero);
		skillEffect03 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_08_L, riderSteve.boneLFoot, Vector3.zero);
		skillEffect04 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_08_R, riderSteve.boneRFoot, Vector3.zero);
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve.Progress_SkillFail();
	}
	
	/// <summary>
	/// Each of the four effects is released and nulled separately, so any that failed to spawn is
	/// simply skipped.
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
		
		if(skillEffect03 != null)
		{
			skillEffect03.DeadSelf();
			skillEffect03 = null;
		}
		
		if(skillEffect04 != null)
		{
			skillEffect04.DeadSelf();
			skillEffect04 = null;
		}
	}
}
