/*
 * Rewards a landed skill on entry: it looks up the skill's buy-point data, counts one skill
 * success in the statistics, grants boost gauge from that data, clears the rider's current skill,
 * and plays a character-specific success voice.
 */
using UnityEngine;

public class SkillSuccess : StateMachineBehaviour 
{
	private RiderControll			riderSteve;
	private SoundMgr                soundMgr;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve = animator.GetComponent<RiderControll>();

		// Must run before the item ID is zeroed below, because the lookup is keyed on it.
		SkillBuyPointData l_Data = TableManager.GetInstance().GetSkillBuyPointData(riderSteve.curSkillDataInfo.iItemID);
		
		ItemDB.Get_CharacterDB().Add_StatisticsValue(E_STATISTICS_KEY.KEY_SKILL_SUCCES, 1);

		riderSteve.Progress_SuccessSkillGetBoostGage(l_Data.iGetSkillPower1St);

		// Resets the skill and its ID, UID and trigger name so no stale skill remains for the next
		// attempt.
		riderSteve.skill = SteveSkill.SKILL_NONE;

		riderSteve.curSkillDataInfo.iItemID = 0;
		riderSteve.curSkillDataInfo.iItemUID = 0;
		riderSteve.curSkillDataInfo.strAniTriggerName = string.Empty;

		// Voice choice follows the crash sounds: this rider's character ID in multiplayer,
		// otherwise the selected character in the order Steve, Syneza, Marie; no match is silent.
		if(DownHillRider.Instance.Get_GameMode() == RIDING_GAME_MODE.MULTY_GAME)
		{
			if(riderSteve.Get_CharacterID() == (int)KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE)
			{
				SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillSuccessSteve);
			}
			else if(riderSteve.Get_CharacterID() == (int)KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA)
			{
				SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillSuccessSyneza);
			}
			else if(riderSteve.Get_CharacterID() == (int)KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE)
			{
				SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillSuccessMarie);
			}
		}
		else
		{
			if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE))
			{
				SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillSuccessSteve);
			}
			else
			{
				if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA))
				{
					SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillSuccessSyneza);
				}
				else
				{
					if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE))
					{
						SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.skillSuccessMarie);
					}
				}
			}
		}
	}
}
