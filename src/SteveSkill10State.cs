/*
 * Runs the tenth skill animation: entry fires five effects and no sound, each update calls the
 * rider's skill-fail progress step, and exit removes whichever of the five exist.
 */
using UnityEngine;

public class SteveSkill10State : StateMachineBehaviour 
{
	private RiderControll				riderSteve;
	private EffectObj					skillEffect01;
	private EffectObj					skillEffect02;
	private EffectObj					skillEffect03;
	private EffectObj					skillEffect04;
	private EffectObj					skillEffect05;


	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve = animator.GetComponent<RiderControll>();

		// A missing rider leaves all five fields null, so exit releases nothing.
		if (null == riderSteve)
		{
			return;
		}

		// Five effects of the SKILL_10 set: one on the rider's object, two sharing the spine bone
		// (C02 and C03), and one on each foot bone.
		skillEffect01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_10_C01, riderSteve.gameObject, Vector3.zero);
		skillEffect02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_10_C02, riderSteve.boneSpine, Vector3.zero);
		skillEffect03 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_10_C03, riderSteve.boneSpine, Vector3.zero);
		skillEffect04 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_10_L, riderSteve.boneLFoot, Vector3.zero);
		skillEffect05 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_10_R, riderSteve.boneRFoot, Vector3.zero);
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve.Progress_SkillFail();
	}
	
	/// <summary>
	/// Releases follow the firing order, one null-checked block per effect, so a new effect needs
	/// its own field, spawn line and block here.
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

		if(skillEffect05 != null)
		{
			skillEffect05.DeadSelf();
			skillEffect05 = null;
		}
	}
}
