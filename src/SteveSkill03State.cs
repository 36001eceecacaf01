/*
 * Runs the third skill animation with one effect on the rider's object and its own sound, calling
 * the rider's skill-fail progress step every update and removing the effect on exit.
 */
using UnityEngine;

public class SteveSkill03State : StateMachineBehaviour 
{
	private RiderControll				riderSteve;
	private EffectObj					skillEffect01;


	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve = animator.GetComponent<RiderControll>();
	
		// A missing rider skips both the effect and the sound.
		if (null == riderSteve)
		{
			return;
		}

		skillEffect01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_03, riderSteve.gameObject, Vector3.zero);
		
		SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillThomas);
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve.Progress_SkillFail();
	}
	
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if(skillEffect01 != null)
		{
			skillEffect01.DeadSelf();
			skillEffect01 = null;
		}
	}
}
