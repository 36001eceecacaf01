using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The random box side of a character: the boxes in the street slots with their countdowns
/// (randomBoxContainer, in step with the box ids of randomBoxList that CharacterDB.Race keeps),
/// opening a ready box (its rewards drawn from the box table by grade and rate, given to the
/// character) and the daily ad skips of a box's wait.
/// </summary>
public partial class CharacterDB
{
    // 랜덤 박스 테이블의 내용 종류 (Data/RandomBox 의 ItemID)
    private const int BOX_CONTENT_EQUIP = 42999999;      // 장비 (등급별)
    private const int BOX_CONTENT_ENCHANT = 10700100;    // 강화 재료
    private const int BOX_CONTENT_CONSUM = 10900100;     // 소모품

    // 광고로 박스 시간을 줄일 수 있는 하루 횟수
    private const int BOX_SKIP_AD_MAX = 3;

    // 보관 중인 랜덤 박스와 그 상태 (칸 순서)
    public RandomBoxContainer randomBoxContainer = new RandomBoxContainer();

    // 광고 스킵: 남은 횟수와 그 횟수가 정해진 날 (DateTime Ticks, 날짜)
    [SerializeField] private int boxSkipLeft = BOX_SKIP_AD_MAX;
    [SerializeField] private long boxSkipDayTicks = 0;

    #region Random box

    /// <summary>
    /// The boxes in slot order, in step with the held box ids.
    /// </summary>
    public List<RandomBox> Get_RandomBoxList()
    {
        randomBoxContainer.Refresh_Boxes(randomBoxList);
        return randomBoxContainer.Get_BoxList();
    }

    // 박스의 칸 (0 ~ 4), 없으면 -1
    public int Get_RandomBoxIndex(RandomBox randomBox)
    {
        return Get_RandomBoxList().IndexOf(randomBox);
    }

    // 빈 칸이 있어 박스를 더 받을 수 있는지
    public bool Check_CanObtainBox()
    {
        return randomBoxList.Count < MAX_RANDOM_BOX;
    }

    // 다 열려 열어볼 수 있는 박스가 있는지
    public bool Check_BoxOpenFinish()
    {
        List<RandomBox> boxes = Get_RandomBoxList();
        for (int i = 0; i < boxes.Count; i++)
        {
            if (boxes[i].Check_OpenFinish())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Opens a ready box: each row of its table rolls its class by the row's rates, and gives its
    /// count of a random equipment piece of that grade, enhancement material or consumable (the
    /// same item is not drawn twice from one box). The rewards go to the character and to the open
    /// box popup's list, the box leaves its slot, and the data is saved.
    /// </summary>
    public void Progress_ObtainItemFromRandomBox(RandomBox randomBox)
    {
        int index = Get_RandomBoxIndex(randomBox);
        if (index < 0 || !randomBox.Check_OpenFinish())
        {
            Debug.LogError("CharacterDB Progress_ObtainItemFromRandomBox box not ready");
            return;
        }

        TableManager tableManager = TableManager.GetInstance();
        RandomBoxPopup randomBoxPopup = Object.FindObjectOfType<RandomBoxPopup>();
        List<int> drawnItems = new List<int>();

        List<TableRandomBoxInfo> rows = tableManager.Get_RandomBoxManager().Get_RandomBoxItems(randomBox.Get_BoxID());
        for (int i = 0; i < rows.Count; i++)
        {
            RandomboxContentPercentage content = Get_RandomBoxContent(rows[i]);
            if (content == null || content.count <= 0)
            {
                continue;
            }

            switch (rows[i].itemID)
            {
                case BOX_CONTENT_EQUIP:
                    for (int j = 0; j < content.count; j++)
                    {
                        int equipID = tableManager.Get_RandomGradeItemDats(drawnItems.ToArray(), content.equipItemClass).itemID;
                        Progress_ObtainBoxItem(randomBoxPopup, drawnItems, BOX_CONTENT_EQUIP, equipID, 1);
                    }
                    break;

                case BOX_CONTENT_ENCHANT:
                    int enchantID = (int)tableManager.Get_RandomEnchantItem(drawnItems.ToArray());
                    Progress_ObtainBoxItem(randomBoxPopup, drawnItems, BOX_CONTENT_ENCHANT, enchantID, content.count);
                    break;

                case BOX_CONTENT_CONSUM:
                    int consumID = (int)tableManager.Get_RandomConsumItem(drawnItems.ToArray());
                    Progress_ObtainBoxItem(randomBoxPopup, drawnItems, BOX_CONTENT_CONSUM, consumID, content.count);
                    break;

                default:
                    Debug.LogError("CharacterDB random box unknown content : " + rows[i].itemID);
                    break;
            }
        }

        randomBoxContainer.Remove_Box(index);
        randomBoxList.RemoveAt(index);
        Progress_AddStatistics(Get_BoxOpenStatisticsKey(randomBox.Get_BoxID()), 1);

        ItemDB.Progress_Save();

        if (HomeScene.Instance != null)
        {
            HomeScene.Instance.Progress_RefreshBoxInfo();
        }
    }

    /// <summary>
    /// The class a row gives: a roll below the row's total rate, against the classes' running
    /// totals in turn (class 3 first).
    /// </summary>
    private static RandomboxContentPercentage Get_RandomBoxContent(TableRandomBoxInfo row)
    {
        int roll = Random.Range(0, row.totalRate);
        for (int i = 0; i < row.percentages.Count; i++)
        {
            if (roll < row.percentages[i].rate)
            {
                return row.percentages[i];
            }
        }
        return null;
    }

    private void Progress_ObtainBoxItem(RandomBoxPopup randomBoxPopup, List<int> drawnItems, int contentType, int itemID, int count)
    {
        drawnItems.Add(itemID);
        Progress_ObtainItem(itemID, count);

        if (randomBoxPopup != null)
        {
            randomBoxPopup.Progress_InitItem(contentType, itemID, count);
        }
    }

    private static E_STATISTICS_KEY Get_BoxOpenStatisticsKey(int boxID)
    {
        switch ((TYPE_KEY)boxID)
        {
            case TYPE_KEY.ITEM_RANDOMBOX_SILVER: return E_STATISTICS_KEY.KEY_BOX_SILVER_OPEN;
            case TYPE_KEY.ITEM_RANDOMBOX_GOLD: return E_STATISTICS_KEY.KEY_BOX_GOLD_OPEN;
            case TYPE_KEY.ITEM_RANDOMBOX_CRYSTAL: return E_STATISTICS_KEY.KEY_BOX_CRYSTAL_OPEN;
            case TYPE_KEY.ITEM_RANDOMBOX_DIAMOND: return E_STATISTICS_KEY.KEY_BOX_DIAMOND_OPEN;
        }
        return E_STATISTICS_KEY.KEY_BOX_BRONZE_OPEN;
    }

    #endregion

    #region Box skip (AD)

    public int Get_BoxSkipLeft()
    {
        Refresh_BoxSkipDay();
        return boxSkipLeft;
    }

    // 남은 광고 스킵 "남은/최대"
    public string Get_BoxSkipLeftCount()
    {
        return string.Format("{0}/{1}", Get_BoxSkipLeft(), BOX_SKIP_AD_MAX);
    }

    /// <summary>
    /// One ad skip of a box's wait is used; saved at once.
    /// </summary>
    public void Progress_ShowBoxSkipAD()
    {
        Refresh_BoxSkipDay();
        boxSkipLeft = System.Math.Max(0, boxSkipLeft - 1);
        ItemDB.Progress_Save();
    }

    // 날이 바뀌었으면 광고 스킵 횟수를 채운다
    private void Refresh_BoxSkipDay()
    {
        long today = System.DateTime.Today.Ticks;
        if (boxSkipDayTicks != today)
        {
            boxSkipDayTicks = today;
            boxSkipLeft = BOX_SKIP_AD_MAX;
        }
    }

    #endregion
}
