/*
 * Drives a seven-slot attendance popup. AttendancePopup reads the character's current week and
 * day, sets up the last slot through AttendanceItem, sets each slot's obtained mark, mails that
 * day's reward and records the new day. Rewards come from Attendance.attendanceInfo, indexed as
 * [week, column]: columns 0 to 5 are single daily rewards, and columns 6 and 7 are granted
 * together on the last day.
 */
using UnityEngine;

public class AttendanceItem : MonoBehaviour
{
    [Header("7일차 할당 필드")]
    [SerializeField]
    private UISprite setItemSprite = null;
    [SerializeField]
    private UISprite wearSetSprite = null;
    [SerializeField]
    private UISprite bikeSetSprite = null;

    [Header("7일차 랜덤박스 또는 세트 아이템 필드")]
    [SerializeField]
    private GameObject setItemObj = null;
    [SerializeField]
    private GameObject randBoxObj = null;

    [Header("획득 여부 처리 필드")]
    [SerializeField]
    private GameObject obtained = null;

    public void Init_BoxShow()
    {
        setItemObj.SetActive(false);
        randBoxObj.SetActive(true);
    }

    /// <summary>
    /// Shows the set version of the last slot. The large sprite is named from the wear key, and the
    /// two small sprites take icon paths for the wear and bike keys from the look-out table. Each
    /// sprite is resized after its name changes.
    /// </summary>
    public void Init_SetShow(int wearKey, int bikeKey)
    {
        setItemObj.SetActive(true);
        randBoxObj.SetActive(false);
        setItemSprite.spriteName = Get_SetSpriteName(wearKey);
        setItemSprite.MakePixelPerfect();
        wearSetSprite.spriteName = TableManager.GetInstance().GetItemLookOutData(wearKey).Get_IconPath(ItemDB.Get_CharacterDB());
        wearSetSprite.MakePixelPerfect();
        bikeSetSprite.spriteName = TableManager.GetInstance().GetItemLookOutData(bikeKey).Get_IconPath(ItemDB.Get_CharacterDB());
        bikeSetSprite.MakePixelPerfect();
    }

    /// <summary>
    /// Builds "Costume_&lt;character name&gt;_&lt;suffix&gt;", where the suffix depends on which of
    /// the three listed wear keys is passed. Any other key leaves the suffix empty.
    /// </summary>
    public string Get_SetSpriteName(int wearKey)
    {
        string spriteName = string.Empty;

        switch (wearKey)
        {
            case 42010001:
                spriteName = "Gorilla";
                break;
            case 42010003:
                spriteName = "LeeSoRyong";
                break;
            case 42010004:
                spriteName = "Batman";
                break;
        }

        return string.Format("Costume_{0}_{1}", GlobalDataManager.Get_CharacterEnName(), spriteName);
    }

    /// <summary>
    /// Hidden stops the tween at alpha 0, obtained stops it at alpha 1, and Set_ObtainStart only
    /// enables the tween, leaving alpha to it.
    /// </summary>
    public void Set_ObtainFalse()
    {
        obtained.GetComponent<TweenAlpha>().enabled = false;
        obtained.GetComponent<UISprite>().alpha = 0;
    }

    public void Set_Obtained()
    {
        obtained.GetComponent<TweenAlpha>().enabled = false;
        obtained.GetComponent<UISprite>().alpha = 1;
    }

    public void Set_ObtainStart()
    {
        obtained.GetComponent<TweenAlpha>().enabled = true;
    }
}

public class AttendancePopup : MonoBehaviour
{
    [Header("연속접속 아이템들")]
    [SerializeField]
    private AttendanceItem[] attendanceItems = null;
    [SerializeField]
    private UILabel attendanceDescription = null;

    private CharacterDB charDB = null;
    private Attendance attendance = new Attendance();

    public void Init_Popup()
    {
        charDB = ItemDB.Get_CharacterDB();

        int week = charDB.Get_AttendanceWeek();
        int day = charDB.Get_AttendanceDay();

        Progress_LastDaySetup(week);

        // Marks slots relative to day. With day 2, slots 0 and 1 show as obtained, slot 2 starts
        // its tween, and slots 3 onward stay hidden.
        for (int i = 0; i < attendanceItems.Length; i++)
        {
            if (day < i)
            {
                attendanceItems[i].Set_ObtainFalse();
            }
            else if (day > i)
            {
                attendanceItems[i].Set_Obtained();
            }
            else if (day == i)
            {
                attendanceItems[i].Set_ObtainStart();
            }
        }

        // Days 0 to 5 mail the reward in their own column. Day 6 or later mails both columns 6 and
        // 7, the pair shown in the last slot.
        if(day < 6)
        {
            charDB.Progress_ObtainMail(attendance.attendanceInfo[week, day], 60002266);
        }
        else
        {
            charDB.Progress_ObtainMail(attendance.attendanceInfo[week, 6], 60002266);
            charDB.Progress_ObtainMail(attendance.attendanceInfo[week, 7], 60002266);
        }

        // Runs after the mail is sent. Week and day were read earlier, so this call does not
        // change which rewards this popup grants.
        charDB.Progress_NewDayAttendance();

        gameObject.SetActive(true);
    }

    void Progress_LastDaySetup(int week)
    {
        // For the three set keys, column 7 is used as the bike key. Any value that matches no case
        // leaves slot 6 and the description label unchanged.
        switch (attendance.attendanceInfo[week, 6])
        {
            case 42010001:
            case 42010003:
            case 42010004:
                attendanceItems[6].Init_SetShow(attendance.attendanceInfo[week, 6], attendance.attendanceInfo[week, 7]);
                attendanceDescription.TextKey = 60002234;
                break;
            case (int)TYPE_KEY.ITEM_RANDOMBOX_DIAMOND:
                attendanceItems[6].Init_BoxShow();
                attendanceDescription.TextKey = 60002235;
                break;
        }
    }

    public void Button_Close()
    {
        gameObject.SetActive(false);
        HomeScene.Instance.Init_MonthEvent();
    }
}

public class Attendance
{
    public int[,] attendanceInfo = new int[,]
    {
        { 10800001, 10800002, 10800003, 10800003, 10800004, 10800004, 42010001, 41011101 },
        { 10800001, 10800002, 10800003, 10800003, 10800004, 10800004, 42010003, 41011201 },
        { 10800001, 10800002, 10800003, 10800003, 10800004, 10800004, 42010004, 41011301 },
        { 10800001, 10800002, 10800003, 10800003, 10800004, 10800004, 10800005, 0 }
    };
}

public class AttendanceInfo
{
    public int itemKey;

    public AttendanceInfo(int tKey)
    {

    }
}
