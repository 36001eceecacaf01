/*
 * Shows the box earned at race end. Active_Panel stores whether the box can be kept, sets the box
 * sprite and count, picks the button set for the game mode and activates the panel.
 * TweenEvent_ShowInfo then uses the stored flag to show the cannot-obtain panel and start the box
 * fade, and it sets the blocking panels by tutorial state.
 */
using UnityEngine;

public class RandomBoxResultUI : MonoBehaviour
{
	[Header ("박스 이미지")]
	[SerializeField] UISprite boxSprite;

	[Header ("현재 얻은 박스의 숫자")]
	[SerializeField] UILabel boxCount;

	[Header ("박스 획득 불가능 패널")]
	[SerializeField] GameObject cantObtainBoxPanel;

	[Header ("박스 제거 알파")]
	[SerializeField] TweenAlpha boxRemoveAlpha;

	[Header ("게임 모드에 따라 버튼 활성화")]
	[SerializeField] GameObject normalButtons;
	[SerializeField] GameObject worldButtons;

	[Header ("버튼 가림막 패널들")]
	[SerializeField] GameObject[] blockPanels;

	[Header ("튜토리얼 화살표 Obj")]
	[SerializeField] GameObject tutoArrowObj;

	bool boxObtain;

	public void Active_Panel(int boxUID, bool canObtainBox)
	{
		boxObtain = canObtainBox;

		Refresh_BoxSprite (boxUID);

		// Only PVE_4PLAYER and World Grand Prix turn on a button set; other modes activate
		// neither.
		switch(DownHillRider.Instance.Get_GameMode())
		{
		case RIDING_GAME_MODE.PVE_4PLAYER:
			normalButtons.SetActive (true);
			break;

		case RIDING_GAME_MODE.WORLD_GRAND_PRIX:
			worldButtons.SetActive (true);
			break;
		}

		this.gameObject.SetActive (true);
	}

	void Refresh_BoxSprite(int boxUID)
	{
		boxSprite.GetComponent<TweenAlpha> ().ResetToBeginning ();
		boxSprite.spriteName = TableManager.Get_BoxSprite (boxUID);

		CharacterDB charDB = ItemDB.Get_CharacterDB ();
		// The denominator 5 is fixed in the format string; the count comes from the character DB.
		boxCount.text = string.Format ("{0} : {1} / 5", TableManager.GetInstance ().Get_LocalizationText(LocalizationKey.KEY_2372), charDB.Get_RandomBoxAmount ());
	}

	public void TweenEvent_ShowInfo ()
	{
		cantObtainBoxPanel.SetActive (!boxObtain);

		if (!boxObtain) {
			boxRemoveAlpha.enabled = true;
		}

		if (!ItemDB.Check_TutorialFinished_All ()) {
			for (int i = 0; i < blockPanels.Length; i++) {
				// Until every tutorial is finished, all blocking panels except index 2 are shown.
				blockPanels [i].SetActive (i != 2);
			}

			//튜토리얼 화살표 오브젝트
			tutoArrowObj.SetActive (true);
		} else {
			for (int i = 0; i < blockPanels.Length; i++) {
				blockPanels [i].gameObject.SetActive (false);
			}
		}
	}
}
