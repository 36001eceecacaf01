using System;
using UnityEngine;


[System.Serializable]
public class AttendanceCheck {	
	public int week = 0;
	public int obtainDay = 0;
	DateTime checkTime = DateTime.MinValue;//출석이벤트 0시 리셋


	public bool Check_NewDay() {
		// MinValue means never checked, so a fresh save counts as a new day.
		return checkTime.AddDays(1) <= DateTime.Now;
	}

	public void Set_NewDay() {		
		checkTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
	}



	//보상적용중
	public void Progress_NextDay() {
		//체크가 완료된후에 적용된다
		obtainDay++;
		// Seven claimed days roll over into the next week, so obtainDay stays within 0 to 6 after
		// this call.
		if(obtainDay >= 7) {
			obtainDay = 0;
			week++;
			// Week is capped at 3, so once the fourth week is reached each further seven days
			// repeats week 3 instead of going past it.
			if(week >= 4) {
				week = 3;
			}
		}

		// The check time is set to midnight of today, so Check_NewDay becomes true again at the
		// next midnight and not 24 hours after the claim.
		Set_NewDay();
	}

	//유저들에게 보여지는 day
	public int Get_Day() {
		//체크가 완료후에 적용되기 때문에 적용전에 확인으로 7보다크면 0
		return (obtainDay >= 8) ? 0 : obtainDay;
	}

	//유저들에게 보여지는 week
	public int Get_Week() {
		//체크가 완료후에 적용되기 때문에 적용전에 확인으로 4보다크면 3
		return (week >= 4) ? 3 : week;
	}
}
