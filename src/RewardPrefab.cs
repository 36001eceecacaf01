/*
 * Holds a reward sprite and tween, and deactivates its own object when Event_MoveFinish is called.
 */
using UnityEngine;

public class RewardPrefab : MonoBehaviour
{
	[Header("보상 정보 컴포넌트")]
	[SerializeField]
	UISprite rewardSprite;

	[Header("보상 제어 컴포넌트")]
	[SerializeField]
	TweenPosition tweenPosition;

	public void Event_MoveFinish()
	{
		gameObject.SetActive(false);
	}
}
