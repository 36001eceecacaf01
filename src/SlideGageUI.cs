/*
 * Sets an NGUI slider's value for outside callers.
 */
using UnityEngine;

public class SlideGageUI : MonoBehaviour
{
	[SerializeField]
	private UISlider slider;

	public void Refresh_SliderValue(float value)
	{
		slider.value = value;
	}
}
