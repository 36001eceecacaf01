/*
 * When a collider tagged "UIItemSlot" enters this object's trigger, the slot's item data is read
 * and the inventory UI manager is asked to toggle one middle slot. Wear items go to the wear
 * method and all others to the bike method. The slot index comes from Get_TypeIndex, which maps
 * each equipment type to its position within its category.
 */
using UnityEngine;

public class InventoryItemCheck : MonoBehaviour
{
    [SerializeField]
    private InventoryUIManager inventoryUIManager = null;

    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "UIItemSlot")
        {
            ItemData tData = other.transform.GetComponent<ItemInfoUI>().Get_ItemData();
            // A slot that holds no item data triggers nothing.
            if (tData == null)
                return;

            if (tData.Check_TypeIsWear())
                inventoryUIManager.Progress_WearMiddleToggleActive(Get_TypeIndex(tData));
            else
                inventoryUIManager.Progress_BikeMiddleToggleActive(Get_TypeIndex(tData));
        }
    }


    /// <summary>
    /// Pairs each wear type with one bike type on a shared 0–6 index: helmet and frame give 0, and
    /// the two set types give 6. Any type not listed falls through to 0.
    /// </summary>
    private int Get_TypeIndex(ItemData data)
    {
        switch (data.itemType)
        {
            case ITEM_TYPE.EQUIP_WEAR_HELMET:
            case ITEM_TYPE.EQUIP_BIKE_FRAME:
                return 0;
            case ITEM_TYPE.EQUIP_WEAR_JERSEY:
            case ITEM_TYPE.EQUIP_BIKE_SUSPENSION:
                return 1;
            case ITEM_TYPE.EQUIP_WEAR_PANTS:
            case ITEM_TYPE.EQUIP_BIKE_GEAR:
                return 2;
            case ITEM_TYPE.EQUIP_WEAR_GLOVES:
            case ITEM_TYPE.EQUIP_BIKE_SADDLE:
                return 3;
            case ITEM_TYPE.EQUIP_WEAR_SHOES:
            case ITEM_TYPE.EQUIP_BIKE_REARTIRE:
                return 4;
            case ITEM_TYPE.EQUIP_WEAR_PADS:
            case ITEM_TYPE.EQUIP_BIKE_FRONTTIRE:
                return 5;
            case ITEM_TYPE.EQUIP_WEAR_SET:
            case ITEM_TYPE.EQUIP_BIKE_SET:
                return 6;
        }
        return 0;
    }
}
