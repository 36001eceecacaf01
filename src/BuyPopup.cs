/*
 * Shows a popup by setting its label text and activating its object; closing deactivates it.
 */
using UnityEngine;

public class BuyPopup : MonoBehaviour 
{
	[SerializeField]
	UILabel popupLabel;

	public void ViewBuyPopupString(string strLabel)
	{
		popupLabel.text = strLabel;
		gameObject.SetActive(true);
	}

	public void CloseBuyPopup()
	{
		gameObject.SetActive(false);
	}
}
