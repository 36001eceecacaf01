/*
 * Popup component holding serialized references to a mobile frame, the OK and cancel buttons, and
 * lists of source and result attribute icons and labels. Start turns on the frame and both
 * buttons.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnchantPopup : MonoBehaviour
{
    [SerializeField]
    private GameObject frameMobile;
    [SerializeField]
    private GameObject cancelBtn;
    [SerializeField]
    private GameObject okBtn;
    [SerializeField]
    private List<UISprite> enchantSourceAttributeIconList;
    [SerializeField]
    private List<UILabel> enchantSourceAttributeLabelList;
    [SerializeField]
    private List<UISprite> enchantResultAttributeIconList;
    [SerializeField]
    private List<UILabel> enchantResultAttributeLabelList;

    void Start()
    {
        frameMobile.SetActive(true);
        cancelBtn.SetActive(true);
        okBtn.SetActive(true);
    }

    public void ViewEnchantPopup(int iItemUID)
    {
    }

    public void CloseEnchantPopup()
    {
        // Closing only deactivates this popup's own GameObject, so showing it again means
        // reactivating that object.
        this.gameObject.SetActive(false);
    }
}
