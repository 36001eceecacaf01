/*
 * Holds a boost gauge that starts at 40 and is capped at 100 when energy is added. Starting a
 * boost turns the gauge into a countdown, and each per-frame call to Progress_Booster drains it
 * until it is empty or the rider brakes.
 */
using UnityEngine;

public class BoostManager
{
	private bool boostUp = false;

	private float boostRestoreTime = 0.0f;
	private float boostTime = 0;
	
	private float boostGage = 40.0f;


	public float Get_BoosterEnergy()
	{
		return boostGage;
	}
	public bool Check_IsBoost()
	{
		return boostUp;
	}
	
	public void Progress_Booster(bool brakeInput)
	{
		if( Check_IsBoost() )
		{
			// The gauge is rebuilt from the remaining seconds times 20, so it falls linearly at 20
			// points per second.
			boostGage = (boostTime -= Time.deltaTime) * 20.0f;
			
			// Braking ends the boost early and keeps whatever gauge is left.
			if ( boostGage <= 0 || brakeInput == true )
			{
				boostUp = false;
				
				if ( boostGage < 0 )
				{
					boostGage = 0;
				}
			}
		}
	}

	public void Progress_UseBoost()
	{
		if( Check_IsBoost() == true || DownHillRider.Instance.Check_RacingState(RacingState.Raicng_Riding) == false)
			return;
		
		if( boostGage < 10 )
			return;
		
		boostUp = true;
		// The gauge and the timer scale against each other: a gauge of 40 gives 2 seconds, and 2
		// times 20 rebuilds the 40.
		boostTime = boostGage * 0.05f;
	}

	private void Progress_BoosterCharge(bool isDrift)
	{
		if( Check_IsBoost() == true )
			return;
		
		boostRestoreTime -= Time.deltaTime;
		
		if( boostRestoreTime <= 0.0f )
		{
			boostRestoreTime = 1.0f;
			
			if( isDrift == true )
			{
				Set_AddBoosterEnergy(2.0f);
			}
			else
			{
				Set_AddBoosterEnergy(1.0f);
			}
		}
	}

	public void Set_AddBoosterEnergy(float point)
	{
		boostGage += point;
		if( boostGage > 100.0f )
		{
			boostGage = 100.0f;
		}
	}

	public void Set_BoostGage(float boostGage)
	{
		this.boostGage = boostGage;
	}
}
