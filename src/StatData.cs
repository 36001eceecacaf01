/*
 * Serializable pairing of a CHAR_STAT with an integer value.
 */
using System;
using UnityEngine;


[System.Serializable]
public class StatData
{
	public CHAR_STAT stat;

	public int value;	
}
