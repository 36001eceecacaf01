/*
 * Switches drift effect objects and owned effects for a rider that carries either a player or an
 * AI controller. Awake finds the controller on the same object. Update keeps refreshing the player
 * race data, which Set_PlayerEffectActive reads to hide every effect once the race has ended.
 */
using UnityEngine;
using System.Collections.Generic;
using RGSK;

public class RaceEffectController : MonoBehaviour
{
	private PlayerRaceData playerData;

	private RiderControll playerRider;
	private OpponentControl aiRider;

	public GameObject[] driftEffect;
	
	/// <summary>
	/// Effects are keyed by instance ID, so adding the same effect twice throws from
	/// Dictionary.Add.
	/// </summary>
	private Dictionary<int, EffectObj> ownedEffects = new Dictionary<int, EffectObj>();


	void Awake()
	{
		Init_EffectController();
	}

	void Update()
	{
		if( playerRider )
		{
			playerData = playerRider.Get_PlayerData();
		}
	}

	private void Init_EffectController()
	{
		playerRider = this.GetComponent<RiderControll>();
		aiRider = this.GetComponent<OpponentControl>();
	}

	public void Set_AddOwnedEffect(EffectObj effect)
	{
		ownedEffects.Add(effect.GetInstanceID(), effect);
	}

	public void Set_DriftEffect(bool check)
	{
		if( playerRider != null )
		{
			Progress_PlayerDriftEffect(check);
		}
		else if( aiRider != null )
		{
			// AI riders use only the first drift object.
			driftEffect[0].SetActive(check);
		}
	}

	private void Progress_PlayerDriftEffect(bool check)
	{
		// At high speed the second drift object takes the place of the first, so at most one of
		// the two is on.
		if( playerRider.Check_IsHighSpeed )
		{
			driftEffect[0].SetActive(false);
			driftEffect[1].SetActive(check);
		}
		else
		{
			driftEffect[0].SetActive(check);
			driftEffect[1].SetActive(false);
		}
	}

	public void Set_PlayerEffectActive(bool check)
	{
		// Effects are hidden only when the player's result rank is not Rank_Playing.
		if( playerData.Check_ResultRank(ResultRank.Rank_Playing) == false )
		{
			foreach( KeyValuePair<int, EffectObj> effect in ownedEffects)
			{
				try
				{
					// Any exception from one effect is swallowed, so the loop goes on and the
					// drift objects still get hidden.
					effect.Value.gameObject.SetActive(false);
				}
				catch
				{
				}
			}

			driftEffect[0].SetActive(false);
			driftEffect[1].SetActive(false);
		}
	}


	private void Progress_AiDriftEffect(bool check)
	{
		driftEffect[0].SetActive(check);
	}
}
