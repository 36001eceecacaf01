/*
 * Numeric identifiers for six character stats, 20800001 to 20800006.
 */
using UnityEngine;

public enum CHAR_STAT
{
	SPEED = 20800001,
	ZEROTOHUNDRED = 20800002,
	RUNSPEED = 20800003,
	JUMP = 20800004,
	TOTALPOWER = 20800005,
	POWERCHARGE = 20800006,
}
