using UnityEngine;

/// <summary>
/// One of the ten slots of the disassemble panel: the grade badge, icon and stars of an item queued
/// for disassembly. A click takes the item back out of the queue; null shows an empty slot.
/// </summary>
public class DisassembleSlot : MonoBehaviour
{
    private ItemInfoUI infoUI;

    [Header("할당되야할 패널")]
    [SerializeField]
    private InventoryLeftPopup leftPopup;

    [Header("아이템 정보")]
    [SerializeField]
    private UISprite itemGrade;
    [SerializeField]
    private UISprite itemSprite;

    [Header("별 정보")]
    [SerializeField]
    private UISprite[] stars;

    public void Init_ItemData(ItemInfoUI tInfoUI)
    {
        infoUI = tInfoUI;
        if (infoUI == null)
        {
            Init_Null();
            return;
        }

        ItemData itemData = infoUI.Get_ItemData();
        itemGrade.enabled = true;
        itemGrade.spriteName = TableManager.Get_GradeSpriteName(itemData.itemGrade);
        itemGrade.MakePixelPerfect();
        itemSprite.enabled = true;
        itemSprite.spriteName = TableManager.GetInstance().Get_ItemIcon(itemData.itemID, ItemDB.Get_CharacterDB());
        itemSprite.MakePixelPerfect();

        Refresh_Star(itemData.curEnchantVal);
    }

    private void Init_Null()
    {
        itemGrade.enabled = false;
        itemSprite.enabled = false;
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].enabled = false;
        }
    }

    // 강화 단계만큼 별을 켠다 (최대 5)
    private void Refresh_Star(int enchantLevel)
    {
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].enabled = true;
            stars[i].spriteName = (i < enchantLevel) ? "icon-Star_on" : "icon-Star_off";
        }
    }

    /// <summary>
    /// The card loses its disassemble mark and the item leaves the queue; the popup then refills
    /// every slot, cost and reward.
    /// </summary>
    public void Button_Click()
    {
        if (infoUI == null)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        infoUI.Refresh_InitUI();
        leftPopup.Remove_DisassemleItem(infoUI);
    }
}
