/*
 * Drives the critical bike-fall animation state: entry caches the rider, attaches a stun effect to
 * its head bone and plays stun and crash sounds; each update advances a timer that asks the rider
 * once to check carrying the bike just before the clip ends; exit removes the stun effect.
 */
using UnityEngine;

namespace DownHillMasters.AnimationState
{
	public class BikeFallCritialState : StateMachineBehaviour 
	{
		private RiderControll			riderSteve;
		private EffectObj				stunEffect;


		/// 타이머방식
		private bool					isCarryChecked;			
		/// <summary>
		/// Seconds since entry, summed from Time.deltaTime; reset with isCarryChecked on every
		/// entry, so each fall gets its own check.
		/// </summary>
		private float					stateTime;

		override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			riderSteve =						animator.GetComponent<RiderControll>();
			isCarryChecked =					false;
			stateTime =							0.0f;

			// Must come after riderSteve is set, since the effect is attached to its head bone.
			StartStunEffect();
		}

		override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			Check_CarryBike(stateInfo);
		}

		override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if(stunEffect != null)
			{
				stunEffect.DeadSelf();
				stunEffect = null;
			}
		}

		void Check_CarryBike(AnimatorStateInfo stateInfo)
		{
			// For a 1.5 s clip the check fires on the first frame past 1.4 s, and the flag keeps
			// it to one call per entry.
			stateTime += Time.deltaTime;
			
			/// 타이머 방식
			if (!isCarryChecked && stateTime > stateInfo.length - 0.1f)
			{
				isCarryChecked = true;
				riderSteve.Check_CarryBike();
			}
		}

		void StartStunEffect()
		{
			stunEffect = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_STUN, riderSteve.boneHead, Vector3.zero);

			SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.stunSound);

			// Multiplayer picks the crash voice from this rider's own character ID. Otherwise the
			// globally selected character is tested as Steve, Syneza, then Marie, and no match
			// plays no crash voice.
			if(DownHillRider.Instance.Get_GameMode() == RIDING_GAME_MODE.MULTY_GAME)
			{
				if(riderSteve.Get_CharacterID() == (int)KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE)
				{
					SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.bilkeCrashSteve);
				}
				else if(riderSteve.Get_CharacterID() == (int)KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA)
				{
					SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.bikeCrashSyneza);
				}
				else if(riderSteve.Get_CharacterID() == (int)KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE)
				{
					SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.bikeCrashMarie);
				}
			}
			else
			{
				if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE))
				{
					SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.bilkeCrashSteve);
				}
				else
				{
					if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA))
					{
						SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.bikeCrashSyneza);
					}
					else
					{
						if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE))
						{
							SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.bikeCrashMarie);
						}
					}
				}
			}
		}
	}
}
