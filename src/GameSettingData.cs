/*
 * Serializable class with no fields; its constructor sets no state.
 */
using System;
using UnityEngine;


[System.Serializable]
public class GameSettingData {

	public GameSettingData()
	{		
	}
}
