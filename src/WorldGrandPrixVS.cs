/*
 * Fills the world grand prix versus panel with the boss's icon and English name and with the
 * player's character sprite and name. InitVS looks up the boss row and the AI row by the same
 * index and stops if either is missing. The old flag then picks the path: OldProgress fills the
 * panel, while NewProgress is empty, so with old false nothing on screen changes.
 */
using UnityEngine;



public class WorldGrandPrixVS : MonoBehaviour
{
	[SerializeField] private UISprite playerImg;
	[SerializeField] private UILabel playerName;
	[SerializeField] private UISprite bossImg;
	[SerializeField] private UILabel bossName;
	
	public BaseCharModel aiModel;
	public BaseCharModel playerModel;

	/// <summary>
	/// Picks the path in InitVS. It defaults to true, so OldProgress runs unless the value is
	/// changed in the inspector or by code.
	/// </summary>
	public bool old = true;


	public void InitVS(int ibossIdx)
	{
		var bossData = TableManager.GetInstance().GetWorldGrandPrixBossData(ibossIdx);
		if (bossData == null)
		{
			return;
		}

		var aiData = TableManager.GetInstance().GetAIData(ibossIdx);
		if (aiData == null)
		{
			return;
		}

		// 정보 갱신
		if (old)
		{
			OldProgress(bossData, aiData);
		}
		else
		{
			NewProgress(aiData);
		}
	}


	private void OldProgress(WorldGrandPrixBossData bossData, AIData aiData)
	{
		TextData textdata = TableManager.GetInstance().GetTextData(bossData.iBossNameID);
		// If the boss name text is missing, neither the boss half nor the player half of the panel
		// is updated.
		if (textdata == null)
		{
			return;
		}
		
		bossImg.spriteName = aiData.strBossIconC;
		bossImg.MakePixelPerfect();
		bossName.text = textdata.strEnText;
		
		// Steve, then Marie, then Syneza; the first match wins. If none match, the previous sprite
		// and name stay but are still resized.
		if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE))
		{
			playerImg.spriteName = "wg_steve";
			playerName.TextKey = GlobalDataManager.Get_CharacterNameKey();
		}
		else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE))
		{
			playerImg.spriteName = "wg_marie";
			playerName.TextKey = GlobalDataManager.Get_CharacterNameKey();
		}
		else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA))
		{
			playerImg.spriteName = "wg_syneza";
			playerName.TextKey = GlobalDataManager.Get_CharacterNameKey();
		}

		playerImg.MakePixelPerfect();
	}

	private void NewProgress(AIData aiData)
	{
		
	}
}
