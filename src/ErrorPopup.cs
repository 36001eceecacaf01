/*
 * Shows or hides a popup with one text label; ViewErrorPopup and ProgressCashPopup both activate
 * it and put the given string in the label.
 */
using UnityEngine;

public class ErrorPopup : MonoBehaviour
{
    [SerializeField]
    private UILabel errorText;

    //에러 팝업 화면 띄워주기
    public void ViewErrorPopup(string strError)
    {
        this.gameObject.SetActive(true);
        errorText.text = strError;
    }

    //에러 팝업 화면 숨기기
    public void CloseErrorPopup()
    {
        this.gameObject.SetActive(false);
    }

    public void ProgressCashPopup(string amount)
    {
        this.gameObject.SetActive(true);
        errorText.text = amount;
    }
}
