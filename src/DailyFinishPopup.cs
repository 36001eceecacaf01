/*
 * Shows a popup and pays 20 cash each time it is opened; closing only hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyFinishPopup : MonoBehaviour {
    public void Init_Popup( ) {
        this.gameObject.SetActive( true );
        ItemDB.Progress_ObtainMoneyType( TYPE_KEY.RESOURCE_CASH, 20, true );
    }
    public void Button_Close( ) {
        this.gameObject.SetActive( false );
    }
}
