/*
 * Shows a task's resource cost in an info popup. The task is looked up by ID or passed in, and its
 * cost item is resolved from the table. The icon and amount are set only when that item is of the
 * gold resource type. The mobile-only frame and buttons start hidden and are shown in Start on the
 * mobile platform.
 */
using UnityEngine;
using DG.Tweening;

public class TaskInfoPopup : MonoBehaviour
{
    [SerializeField]
    private GameObject frameBackMobile;
    [SerializeField]
    private GameObject actionBtnObj;
    [SerializeField]
    private GameObject cancelBtnObj;

    [SerializeField]
    private UISprite costTypeImg;
    [SerializeField]
    private UILabel  costLabel;

    private void Start()
    {
        frameBackMobile.SetActive(false);
        actionBtnObj.SetActive(false);
        cancelBtnObj.SetActive(false);

        // The mobile elements are hidden above and enabled here only on the mobile platform.
        if (TableManager.Check_Platform(PLATFORM.MOBILE))
            InitMobile();
    }

    void InitMobile()
    {
        frameBackMobile.SetActive(true);
        actionBtnObj.SetActive(true);
        cancelBtnObj.SetActive(true);
    }

    public void SetTaskInfoPopup(int iCurTaskInfo)
    {
        CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(iCurTaskInfo);

        // A missing task or cost item leaves the previous icon and amount unchanged.
        if (taskData == null)
        {
            return;
        }

        var costData = TableManager.GetInstance().Get_DBItem(taskData.iUseResourceID);
        if (costData == null)
            return;

        if (costData.Check_ItemType(ITEM_TYPE.RESOURCE_GOLD))
        {
            // The icon sprite name comes from the item's ID read as an item type, and
            // MakePixelPerfect then sizes the sprite to its native size.
            costTypeImg.spriteName = Defines.StrSpriteName.Get_SpriteNamToType((ITEM_TYPE)costData.itemID);
            costTypeImg.MakePixelPerfect();
            costLabel.text = taskData.iUseResourceVal.ToString();
        }
    }

    public void SetTaskInfoPopup(CharacterTaskData taskData)
    {
        var costData = TableManager.GetInstance().Get_DBItem(taskData.iUseResourceID);
        if (costData == null)
            return;

        if (costData.Check_ItemType(ITEM_TYPE.RESOURCE_GOLD))
        {
            costTypeImg.spriteName = Defines.StrSpriteName.Get_SpriteNamToType((ITEM_TYPE)costData.itemID);
            costTypeImg.MakePixelPerfect();
            costLabel.text = taskData.iUseResourceVal.ToString();
        }
    }
}
