/*
 * Keeps a running total for each statistics key and passes value changes to registered receivers.
 * StatisticsContainer makes one StatisticsData per table key and registers it as a receiver, so
 * Add_Value reaches the totals only through StatisticsObserver. The observer notifies every
 * receiver of a key, then repeats the change for that key's upper key from TableManager. A key not
 * yet added by Init_StatisticsContainer, and with no other receiver, drops its values.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.Serialization;



[System.Serializable]
public class StatisticsObserver {
	private Dictionary <E_STATISTICS_KEY, List<IReciver>> observer = new Dictionary<E_STATISTICS_KEY, List<IReciver>> ();


	public void Add_Reciver(int key, IReciver reciver) {
		Add_Reciver ((E_STATISTICS_KEY)key, reciver);
	}

	public void Add_Reciver(E_STATISTICS_KEY key, IReciver reciver) {
		if (key == E_STATISTICS_KEY.STATICS_NONE)	return;

		if (!observer.ContainsKey (key)) {
			observer.Add (key, new List<IReciver> ());
		}

		// Duplicate registrations are ignored, so each receiver is notified once per key.
		if (!observer [key].Contains (reciver)) {
			observer [key].Add (reciver);
		}
	}

	public void Remove_Reciver(int key, IReciver reciver) {
		Remove_Reciver ((E_STATISTICS_KEY)key, reciver);
	}

	public void Remove_Reciver(E_STATISTICS_KEY key, IReciver reciver) {
		if (key == E_STATISTICS_KEY.STATICS_NONE)	return;

		if (observer.ContainsKey (key)) {
			observer [key].Remove (reciver);
		}
	}


	public void Add_Value(int key, float value) {
		Add_Value ((E_STATISTICS_KEY)key, value);
	}

	public void Add_Value(E_STATISTICS_KEY key, float value) {
		if (key == E_STATISTICS_KEY.STATICS_NONE)	return;

		// A key with no receiver list returns here, so its upper keys are not reached either.
		if (!observer.ContainsKey (key)) {
			return;
		}

		int upperKey = TableManager.GetInstance ().Get_UpperKey ((int)key);
		for (int i = 0; i < observer [key].Count; i++) {
			observer [key] [i].Set_ValueChange (value);
		}

		// The roll-up stops at an upper key of 0. For example, if A has upper key B and B has
		// upper key 0, adding 5 to A adds 5 to A's receivers, then 5 to B's, then stops.
		if (upperKey != 0) {
			Add_Value (upperKey, value);
		}
	}
}

[System.Serializable]
public class StatisticsContainer {
	/// <summary>
	/// OptionalField lets binary deserialization succeed when the stream lacks this field.
	/// </summary>
	[System.Runtime.Serialization.OptionalFieldAttribute]
	private Dictionary <E_STATISTICS_KEY, StatisticsData> statisticsList = new Dictionary <E_STATISTICS_KEY, StatisticsData> ();
	[System.Runtime.Serialization.OptionalFieldAttribute]
	private StatisticsObserver statisticsObserver = new StatisticsObserver ();


	/// <summary>
	/// Only keys missing from the list are added, so running this after loading saved data keeps
	/// the existing totals.
	/// </summary>
	public void Init_StatisticsContainer() {
		Dictionary<int, StatisticsKey> dicTable = TableManager.GetInstance ().dicStatistics;

		foreach (KeyValuePair<int, StatisticsKey> element in dicTable) {
			if (!statisticsList.ContainsKey ((E_STATISTICS_KEY)element.Key)) {
				Add_Data ((E_STATISTICS_KEY)element.Key, new StatisticsData ());
			}
		}
	}

	private void Add_Data(E_STATISTICS_KEY key, StatisticsData data) {
		if (!statisticsList.ContainsKey (key)) {
			statisticsList.Add (key, data);
			statisticsObserver.Add_Reciver (key, data);
		}
	}


	public void Add_Reciver(E_STATISTICS_KEY key, IReciver data) {
		statisticsObserver.Add_Reciver (key, data);
	}

	public void Remove_Reciver(E_STATISTICS_KEY key, IReciver reciver) {
		statisticsObserver.Remove_Reciver (key, reciver);
	}

	public int Get_Value(E_STATISTICS_KEY key) {
		if (statisticsList.ContainsKey (key)) {
			// The float total is truncated toward zero by the cast, so 2.9 reads as 2.
			return (int)statisticsList [key].value;
		}
		return 0;
	}


	public void Add_Value(E_STATISTICS_KEY key, int value) {
		Add_Value (key, (float)value);
	}

	public void Add_Value(E_STATISTICS_KEY key, float value) {
		statisticsObserver.Add_Value (key, value);
	}
}


[System.Serializable]
public class StatisticsData : IReciver {
	public float value = 0;

	public StatisticsData() {
		this.value = 0;
	}

	/// <summary>
	/// Each notification adds its change to the running total instead of replacing it.
	/// </summary>
	public void Set_ValueChange(float tValue) {
		value += tValue;
	}
}
