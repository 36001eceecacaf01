/*
 * Shows one mail row that delivers an item. Init_MailData looks up the item for the mail and draws
 * it from the box atlas or the wear atlas, depending on whether it is a random box; for boxes it
 * disables the claim when CharacterDB says no box can be obtained now. Button_Get grants the item
 * through ItemDB, removes the mail, hides the row and asks the owning ProfileMailBox to refresh
 * and reposition its list.
 */
using UnityEngine;

public class MailPrefab : MonoBehaviour {
    
    ProfileMailBox parent;

    MailData myMailData;

    ItemData itemdata;

    [SerializeField] UIAtlas boxAtlas;
    [SerializeField] UIAtlas wearAtlas;

    [Header("아이템 이름 및 텍스트 데이터")]
    [SerializeField] UILabel mailTitleLabel;
    [SerializeField] UILabel mailContentsLabel;

    [Header("아이템 이미지")]
    [SerializeField] UISprite mailSprite;

    [Header("비활성화 버튼")]
    [SerializeField] GameObject buttonDisable;

    public void Init_MailData(MailData mailData, ProfileMailBox tParent)
    {
        gameObject.SetActive(true);

        myMailData = mailData;
        parent = tParent;

        itemdata = TableManager.GetInstance().Get_DBItem(myMailData.Get_ItemKey());

        if (itemdata.Check_TypeIsRandomBox())
        {
            Init_Box();
            bool canObtain = ItemDB.Get_CharacterDB().Check_CanObtainBox();
            buttonDisable.SetActive(!canObtain);
            mailTitleLabel.TextKey = mailData.Get_MailTitleKey();
            // When the box cannot be obtained, the contents text switches to a different text key.
            mailContentsLabel.TextKey = !canObtain ? 60002211 : 10900100;
        }
        else
        {
            Init_EquipItem();
            mailTitleLabel.TextKey = mailData.Get_MailTitleKey();
            mailContentsLabel.TextKey = 10900100;
            buttonDisable.SetActive(false);
        }
    }

    void Init_Box()
    {
        mailSprite.atlas = boxAtlas;
        mailSprite.spriteName = TableManager.Get_BoxSprite(itemdata.itemID);
        mailSprite.MakePixelPerfect();
        // MakePixelPerfect restores the sprite's native size first, then the box icon is scaled to
        // a fifth; equipment icons keep their native size.
        mailSprite.transform.localScale = new Vector3(0.2f, 0.2f, 1);
    }

    void Init_EquipItem()
    {
        var tLookData = TableManager.GetInstance().GetItemLookOutData(itemdata.itemID);
        mailSprite.atlas = wearAtlas;
        mailSprite.spriteName = tLookData.Get_IconPath(ItemDB.Get_CharacterDB());
        mailSprite.MakePixelPerfect();
    }

    public void Button_Get()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        if (itemdata.Check_TypeIsRandomBox())
        {
            // A box mail is removed only when opening the box succeeds, so a failed open leaves
            // the mail in CharacterDB; equipment is granted and the mail removed unconditionally.
            // The row is hidden either way, and the parent refresh redraws the list.
            if(ItemDB.Process_ObtainRandomBox(itemdata.itemID))
                ItemDB.Get_CharacterDB().Progress_RemoveMail(myMailData);
        }
        else
        {
            ItemDB.Set_ObtainItem(itemdata.itemID, true);
            ItemDB.Get_CharacterDB().Progress_RemoveMail(myMailData);
        }

        gameObject.SetActive(false);
        parent.Refresh_Popup();
        parent.Progress_Reposition();
    }

}
