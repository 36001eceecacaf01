/*
 * Tracks a monthly purchase and a one-day hide flag by comparing stored timestamps against
 * DateTime.Now. A MinValue timestamp always reads as expired.
 */
using System;
using UnityEngine;


[System.Serializable]
public class MonthEventCheck
{
	public bool purched = false;
	DateTime purchedTime = DateTime.MinValue;//리셋용 날자
	DateTime dontShowTime = DateTime.MinValue;//24시간 숨김용 날자


	public bool Check_NewMonth() {
		return purchedTime.AddMonths(1) <= DateTime.Now;
	}

	public bool Check_Purched() {
		return purched;
	}

	/// <summary>
	/// Anchoring to the first of the month makes Check_NewMonth turn true at the start of the next
	/// month, not a full month after buying.
	/// </summary>
	public void Progress_Purch() {
		purchedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 0, 0, 0);
		purched = true;
	}

	public void Progress_DontShowDay() {
		dontShowTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
	}

	public void Progress_ShowDay() {
		dontShowTime = DateTime.MinValue;
	}

	public bool Check_ShowDay() {
		return dontShowTime.AddDays(1) <= DateTime.Now;
	}
}
