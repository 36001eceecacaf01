/*
 * Fills one row of a race result board. Refresh_MatchResult picks the name source and label colors
 * from the type ID and game mode, writes the finish time, and then sets the star sprites for the
 * rank. It stores the retire flag in isRetier, and Refresh_Start reads that flag, so the
 * assignment has to stay ahead of that call. In World Grand Prix, only first place gets stars;
 * other ranks and retired players get the second star sprite in every slot.
 */
using UnityEngine;

public class MatchResultsBanner : MonoBehaviour
{
	[Header ("레이스 랭크")]
	[SerializeField] UILabel rankLabel;
	[SerializeField] UILabel rankSuffix;

	[Header ("플레이어 이름 랭크")]
	[SerializeField] UILabel playerName;

	[Header ("레이스 시간 기록")]
	[SerializeField] UILabel matchRecord;

	[Header ("레이스 타입 오브젝트")]
	[SerializeField] GameObject raceObj;
	[SerializeField] GameObject worldGrandObj;

	[Header ("레이스 타입 결과 오브젝트")]
	[SerializeField] UISprite[] raceStarts;
	[SerializeField] GameObject[] worldGrandVictory;

	[Header ("배너 스프라이트")]
	[SerializeField] UISprite banner;

	bool isRetier;

	Color playerLabelShadow = new Color (153f / 255f, 190f / 255f, 0f, 1f);
	Color playerBanerColor = new Color (204f / 255f, 1f, 0f, 1f);

	public void Refresh_MatchResult(PlayerNum playerNum, int rank, string resultTime, int typeID)
	{
		// The three playable character types get the highlighted colors and the localized
		// character name, and any other ID counts as an opponent. In modes other than World Grand
		// Prix and PVE_4PLAYER, an opponent row keeps whatever name it already had.
		switch ((TYPE_KEY)typeID) {
		case TYPE_KEY.CHARACTER_STEVE:
		case TYPE_KEY.CHARACTER_SYNEZA:
		case TYPE_KEY.CHARACTER_MARIE:
			// 이펙트 쉐도우 변경
			Refresh_PlayerShadow ();
			playerName.TextKey = GlobalDataManager.Get_CharacterNameKey ();
			break;

		default:
			//mob_name
			if (DownHillRider.Instance.Check_GameMode (RIDING_GAME_MODE.WORLD_GRAND_PRIX)) {
				playerName.TextKey = GlobalDataManager.Get_BossNameKey ();
			} else if (DownHillRider.Instance.Check_GameMode (RIDING_GAME_MODE.PVE_4PLAYER)) {
				// Opponent names come from the AI table as plain text rather than a TextKey, so
				// the table's font is applied along with them.
				playerName.text = TableManager.GetInstance ().GetAIData (typeID).aiName;
				playerName.trueTypeFont = TableManager.GetInstance ().Get_FontData ();
			}
			break;
		}

		isRetier = DownHillRider.Instance.IsRetirePlayer (playerNum);



		matchRecord.text = isRetier ? "--:--:--" : resultTime;

		Refresh_Start ((ResultRank)rank);
	}

	void Refresh_PlayerShadow()
	{
		rankLabel.color = Color.black;
		rankLabel.effectColor = playerLabelShadow;

		rankSuffix.color = Color.black;
		rankSuffix.effectColor = playerLabelShadow;

		playerName.color = Color.black;
		playerName.effectColor = playerLabelShadow;

		matchRecord.color = Color.black;
		matchRecord.effectColor = playerLabelShadow;

		banner.color = playerBanerColor;
	}

	void Refresh_Victory (ResultRank rank)
	{
		raceObj.SetActive (false);
		worldGrandObj.SetActive (true);

		switch (rank) {
		case ResultRank.Rank_1ST:
			worldGrandVictory [0].SetActive (true);
			break;
		default:
			worldGrandVictory [1].SetActive (true);
			break;
		}
	}

	void Refresh_Start(ResultRank rank)
	{
		raceObj.SetActive (true);
		worldGrandObj.SetActive (false);

		// 3 - 2 = 1 |  0 ... 2
		int activeStartCount = 3 - ((int)rank - 1);

		if (isRetier) {
			Progress_AllStarDisable ();
		} else {

			if (DownHillRider.Instance.Check_GameMode (RIDING_GAME_MODE.WORLD_GRAND_PRIX)) {
				if (rank != ResultRank.Rank_1ST) {
					Progress_AllStarDisable ();
					return;
				}
			}

			for (int i = 0; i < raceStarts.Length; i++) {
				if (i < activeStartCount) {
					raceStarts [i].spriteName = "Icon_Racing_Star_1";
				} else {
					raceStarts [i].spriteName = "Icon_Racing_Star_2";
				}
			}
		}
	}

	void Progress_AllStarDisable ()
	{
		for (int i = 0; i < raceStarts.Length; i++) {
			raceStarts [i].spriteName = "Icon_Racing_Star_2";
		}
	}
}
