/*
 * Popup that can be shown, dismissed, or used to jump to the shop's gem tab through HomeScene,
 * hiding itself in both button paths.
 */
using UnityEngine;

public class GemRequirePopup : MonoBehaviour
{

    public void Init_Popup()
    {
        this.gameObject.SetActive(true);
    }

    public void Button_Close()
    {
        this.gameObject.SetActive(false);
    }

    //CashShop으로 바로가기.
    public void Button_GoShop()
    {
        if (HomeScene.Instance != null)
        {
            HomeScene.Instance.Button_ShortGem();
        }

        this.gameObject.SetActive(false);
    }
}
