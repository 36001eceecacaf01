/*
 * Serializable holder with no fields and only an empty constructor.
 */
using System;
using UnityEngine;


[System.Serializable]
public class EquipManager
{
	public EquipManager ()
	{		
	}
}
