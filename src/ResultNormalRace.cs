/*
 * Holds an array of match result banners set in the inspector.
 */
using UnityEngine;

public class ResultNormalRace : MonoBehaviour
{
	[SerializeField]
	private MatchResultsBanner[] matchResultsBanners = null;
}
