/*
 * Show/hide popup: the view call sets the label, then activates the object, and close deactivates
 * it.
 */
using UnityEngine;

public class ConfirmPopup : MonoBehaviour 
{
	[SerializeField]
	UILabel popupLabel;
	
	public void ViewConfirmPopupString(string strLabel)
	{
		popupLabel.text = strLabel;
		gameObject.SetActive(true);
	}
	
	public void CloseConfirmPopup()
	{
		gameObject.SetActive(false);
	}
}
