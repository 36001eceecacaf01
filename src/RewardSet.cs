/*
 * Shows a reward icon sized to its sprite together with an amount label. The object is hidden when
 * either string is empty, but both values are still assigned.
 */
using UnityEngine;

public class RewardSet : MonoBehaviour 
{
	[SerializeField]
	private UISprite rewardSprite;
	[SerializeField]
	private UILabel rewardLabel;

	public void Progress_InitRewards(string spriteName, string amount )
	{
		this.gameObject.SetActive( spriteName != string.Empty && amount != string.Empty );

		rewardSprite.spriteName = spriteName;
		rewardSprite.MakePixelPerfect();

		rewardLabel.text = amount;

		if( spriteName == "adhesive" )
		{
			rewardSprite.spriteName = "adhesive";
			rewardSprite.MakePixelPerfect();
		}
	}
}
