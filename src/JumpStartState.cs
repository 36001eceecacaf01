/*
 * Starts a jump: entry switches this player's camera to jump mode, starts the skill manager and
 * fires two start effects on the animator's object, while exit removes both effects.
 */
using UnityEngine;

public class JumpStartState : StateMachineBehaviour 
{
	private RiderControll			riderSteve;
	private Rigidbody               riderRigidbody;
	private CamBasePos				cameraBasePos;
	private EffectObj				jumpEffect1;
	private EffectObj               jumpEffect2;


	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		riderSteve			= animator.GetComponent<RiderControll>();
		riderRigidbody		= riderSteve.Get_Rigidbody;

		cameraBasePos		= CameraMgr.Instance.GetCamBasePos(riderSteve.Get_PlayerNum);
		DownHillRider		downhillRider = DownHillRider.Instance;

		if (null == riderSteve)
		{
			return;
		}
		if (null == riderRigidbody)
		{
			return;
		}

		if (null == downhillRider)
		{
			return;
		}

		// Runs only after every null check above has passed, so a missing rigidbody or race
		// instance leaves the camera unchanged.
		cameraBasePos.SetJumpCam(true);
		
		// Multiplayer starts the skill manager held in this player's race data, passing the player
		// number; single play uses the character database's manager without one.
		if(downhillRider.Get_GameMode() == RIDING_GAME_MODE.MULTY_GAME)
		{
			PlayerRaceData l_Data = downhillRider.GetPlayerData(riderSteve.Get_PlayerNum);

			l_Data.skillManager.SkillStart(riderSteve.Get_PlayerNum);
		}
		else
		{
			ItemDB.Get_CharacterDB().skillManager.SkillStart();
		}

		jumpEffect1 = EffectMgr.GetInstance().FireEffect (EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_JUMP_START_FLATLAND_01, animator.gameObject, Vector3.zero);
		jumpEffect2 = EffectMgr.GetInstance().FireEffect (EffectMgr.EFFECT_TYPE.PLAYSCENE_RIDE_JUMP_START_FLATLAND_02, animator.gameObject, Vector3.zero);

	}

	/// <summary>
	/// The effect fields stay null when entry returned early, so these checks skip them.
	/// </summary>
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if(jumpEffect1 != null)
		{
			jumpEffect1.DeadSelf();
			jumpEffect1 = null;
		}

		if(jumpEffect2 != null)
		{
			jumpEffect2.DeadSelf();
			jumpEffect2 = null;
		}
	}
}
