/*
 * Runs the second skill animation: entry fires one effect on the animator's object and plays its
 * sound, each update calls the rider's skill-fail progress step, and exit removes the effect.
 */
using UnityEngine;

public class SteveSkill02State : StateMachineBehaviour 
{
	private RiderControll			riderSteve;
	private EffectObj				skillEffect;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve = animator.GetComponent<RiderControll>();

		// Without a rider, no effect is fired, so exit finds nothing to remove.
		if (null == riderSteve)
		{
			return;
		}
		skillEffect = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_02, animator.gameObject, Vector3.zero);



		SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillAllEars);
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve.Progress_SkillFail();
	}
	
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if(skillEffect != null)
		{
			skillEffect.DeadSelf();
			skillEffect = null;
		}
	}
}
