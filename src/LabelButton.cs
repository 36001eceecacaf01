/*
 * An NGUI button whose state changes drive its own look. The disabled state greys the assigned
 * sprites and labels and shows the error labels; every other state restores the normal colour and
 * hides them.
 */
using UnityEngine;

public class LabelButton : UIButton 
{
	[SerializeField]
	UILabel[] errorLabel;

	[SerializeField]
	UILabel[] disableLabel;

	[SerializeField]
	UISprite[] disableSprite;

	[SerializeField]
	Color NormalColor = new Color(1f, 1f, 1f);

	/// <summary>
	/// The default disabled tint is 64/255, about 0.25, on each channel.
	/// </summary>
	[SerializeField]
	Color disableColor = new Color(64f / 255f, 64f / 255f, 64f / 255f);

	/// <summary>
	/// Replaces the base transition without calling it and ignores immediate; Normal, Hover and
	/// Pressed look identical.
	/// </summary>
	public override void SetState(State state, bool immediate)
	{
		switch(state)
		{
		case State.Normal:
			Set_ActiveColor(true);	
			break;
		case State.Hover:
			Set_ActiveColor(true);	
			break;
		case State.Pressed:
			Set_ActiveColor(true);	
			break;
		case State.Disabled:
			Set_ActiveColor(false);	
			break;
		}
	}

	void Set_ActiveColor(bool active)
	{
		for(int i = 0; i < disableSprite.Length; i++)
		{
			disableSprite[i].color = active ? NormalColor : disableColor;
		}

		for(int i = 0; i < errorLabel.Length; i++)
		{
			errorLabel[i].gameObject.SetActive(!active);			
		}

		for(int i = 0; i < disableLabel.Length; i++)
		{
			disableLabel[i].color = active ? NormalColor : disableColor;
		}
	}

}
