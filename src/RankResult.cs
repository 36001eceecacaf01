/*
 * Fills one result row with a slot label from the player number, a face sprite and a name from the
 * body ID, a rank tag sprite and the finish time.
 */
using UnityEngine;

public class RankResult : MonoBehaviour {

	[SerializeField]
	private UISprite charFaceImg;
	[SerializeField]
	private UILabel playerName;
	[SerializeField]
	private UILabel recordTime;
	[SerializeField]
	private UISprite rankTagImg;

	public void SetMyResultUI(PlayerNum playerNum, int rank, string strTime, int iBodyID)
	{
		// A player number outside the four cases leaves this empty, which gives a name such as "AI
		// " with no slot.
		string playerSlotName = string.Empty;

		switch(playerNum)
		{
		case PlayerNum.Player_Num1:
			playerSlotName = "1P";
			break;
		case PlayerNum.Player_Num2:
			playerSlotName = "2P";
			break;
		case PlayerNum.Player_Num3:
			playerSlotName = "3P";
			break;
		case PlayerNum.Player_Num4:
			playerSlotName = "4P";
			break;
		}

		switch(iBodyID)
		{
		case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE:
			charFaceImg.spriteName = "p icon_steve";
			playerName.text = "STEVE " + playerSlotName;
			break;
		case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA:
			charFaceImg.spriteName = "p icon_syneza";
			playerName.text = "SYNEZA " + playerSlotName;
			break;
		case (int)KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE:
			charFaceImg.spriteName = "p icon_marie";
			playerName.text = "MARIE " + playerSlotName;
			break;
		// Any body ID other than the three listed characters is shown as AI.
		default:
			charFaceImg.spriteName = "p icon_ai";
			playerName.text = "AI " + playerSlotName;
			break;
		}

		// For example, rank 2 gives "Mresult1_2rank".
		rankTagImg.spriteName = "Mresult1_" + rank.ToString() + "rank";

		// A retired player overwrites the rank tag and the time that were set above.
		if(DownHillRider.Instance.IsRetirePlayer(playerNum) == true)
		{
			recordTime.text = "--:--:--";
			rankTagImg.spriteName = "Mresult1_Retire";
		}
		else
			recordTime.text = strTime;
	}
}
