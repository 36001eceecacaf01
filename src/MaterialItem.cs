/*
 * Shows one enchant material: its icon, how many the character owns, and icons for the two parts
 * it can enchant. Set_MaterialItem must be called first, because it sets the itemID and charDB
 * that Refresh_ItemCount reads. The part icons come from a fixed mapping from material ID to part
 * icons.
 */
using UnityEngine;

public class MaterialItem : MonoBehaviour
{
    private int itemID;
    private CharacterDB charDB;

    [Header("인챈트 가능 아이템들")]
    [SerializeField]
    private UISprite enchantAbleItem1;
    [SerializeField]
    private UISprite enchantAbleItem2;

    [Header("재료 정보")]
    [SerializeField]
    private UISprite materialImg;
    [SerializeField]
    private UILabel materilaAmountLabel;

    /// <summary>
    /// tItemID is stored as the ID for counts and the part switch; the looked-up item only gives
    /// the icon.
    /// </summary>
    public void Set_MaterialItem(int tItemID)
    {
        // The count is looked up with the raw tItemID, and the table item is used only to get the
        // icon's key.
        charDB = ItemDB.Get_CharacterDB();
        ItemData item = TableManager.GetInstance().Get_DBItem(tItemID);
        itemID = tItemID;
        materialImg.spriteName = TableManager.Get_MaterialSpriteName(item.itemKey);
        Refresh_ItemCount();
        Progress_ItemSpriteChange();
    }

    public void Refresh_ItemCount()
    {
        // The count is read again on each call, so this can be called after the count changes. For
        // example, 3 owned shows "X3".
        materilaAmountLabel.text = "X" + charDB.Get_MaterialCount(itemID);
    }

    private void Progress_ItemSpriteChange()
    {
        string enchantItemSpriteName1 = string.Empty;
        string enchantItemSpriteName2 = string.Empty;

        // Unlisted IDs leave both part icons with empty sprite names.
        switch ((ITEM_MATERIAL)itemID)
        {
            // The first three cases pair wear part icons and the last three pair bike part icons.
            case ITEM_MATERIAL.ENCHANTITEM_09_PLASTIC_PANEL:
                enchantItemSpriteName1 = "Icon_Wear_helmat";
                enchantItemSpriteName2 = "Icon_Wear_pad";
                break;
            case ITEM_MATERIAL.ENCHANTITEM_13_SRWING_MACHINE:
                enchantItemSpriteName1 = "Icon_Wear_jersey";
                enchantItemSpriteName2 = "Icon_Wear_pants";
                break;
            case ITEM_MATERIAL.ENCHANTITEM_14_GLUE:
                enchantItemSpriteName1 = "Icon_Wear_glove";
                enchantItemSpriteName2 = "Icon_Wear_shose";
                break;
            case ITEM_MATERIAL.ENCHANTITEM_07_SPANNER:
                enchantItemSpriteName1 = "Icon_Bike_frame";
                enchantItemSpriteName2 = "Icon_Bike_seat";
                break;
            case ITEM_MATERIAL.ENCHANTITEM_02_MD400:
                enchantItemSpriteName1 = "Icon_Bike_fork";
                enchantItemSpriteName2 = "Icon_Bike_crank";
                break;
            case ITEM_MATERIAL.ENCHANTITEM_06_COMPRESSOR:
                enchantItemSpriteName1 = "Icon_Bike_rear tire";
                enchantItemSpriteName2 = "Icon_Bike_front tire";
                break;
        }

        enchantAbleItem1.spriteName = enchantItemSpriteName1;
        enchantAbleItem2.spriteName = enchantItemSpriteName2;
        enchantAbleItem1.MakePixelPerfect();
        enchantAbleItem2.MakePixelPerfect();

        // The scale is set after MakePixelPerfect, so each icon ends up at 80% of its
        // pixel-perfect size.
        enchantAbleItem1.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        enchantAbleItem2.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
    }
}
