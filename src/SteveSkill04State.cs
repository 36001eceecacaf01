/*
 * Same pattern as the third skill with the fourth skill's effect and sound: one effect on the
 * rider's object, a sound on entry, the skill-fail progress step every update, and removal on
 * exit.
 */
using UnityEngine;

public class SteveSkill04State : StateMachineBehaviour 
{
	private RiderControll				riderSteve;
	private EffectObj					skillEffect01;

	
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve = animator.GetComponent<RiderControll>();

		if (null == riderSteve)
		{
			return;
		}

		skillEffect01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_04, riderSteve.gameObject, Vector3.zero);
		
		SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillSuperMan);
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve.Progress_SkillFail();
	}
	
	/// <summary>
	/// Nulling the field after removal keeps a later exit from touching the old effect.
	/// </summary>
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if(skillEffect01 != null)
		{
			skillEffect01.DeadSelf();
			skillEffect01 = null;
		}
	}
}
