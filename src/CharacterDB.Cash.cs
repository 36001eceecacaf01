using System;
using UnityEngine;

/// <summary>
/// The cash shop's side of a character: the free box that an ad gives every few hours, and the
/// monthly offer (MonthEventCheck: bought this month, hidden until tomorrow).
/// </summary>
public partial class CharacterDB
{
    // 광고 무료 박스를 다시 받기까지의 시간
    private const int FREE_BOX_HOURS = 4;
    // 박스 보관함이 가득 찼을 때 우편의 제목 (구매한 박스)
    private const int FREE_BOX_MAIL_TITLE = 60002311;

    // 월간 이벤트: 이번 달 구매, 하루 보지 않기
    [SerializeField] private MonthEventCheck monthEventCheck = new MonthEventCheck();
    // MonthEventCheck 의 날짜 (DateTime) 는 저장되지 않으므로, 구매한 달의 1일과 숨긴 날을 Ticks 로 저장
    [SerializeField] private long monthPurchedTicks = 0;
    [SerializeField] private long monthDontShowTicks = 0;

    #region Free box

    /// <summary>
    /// The time left until the next free box, as "hh:mm:ss".
    /// </summary>
    public string Get_FreeBoxTimer()
    {
        TimeSpan left = new TimeSpan(Math.Max(0, nextFreeBoxTicks - DateTime.Now.Ticks));
        return string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);
    }

    /// <summary>
    /// The free box of a watched ad (the cash shop's first box): into a box slot, or to the
    /// mailbox when the slots are full. The next one comes after FREE_BOX_HOURS; saved at once.
    /// </summary>
    public void Progress_ObtainFreeBox()
    {
        nextFreeBoxTicks = DateTime.Now.AddHours(FREE_BOX_HOURS).Ticks;

        int boxID = CashPurchPopup.boxProducts[0].boxID;
        if (!Process_ObtainRandomBox(boxID))
        {
            Progress_ObtainMail(boxID, FREE_BOX_MAIL_TITLE);
        }
        ItemDB.Progress_Save();

        if (HomeScene.Instance != null)
        {
            HomeScene.Instance.Progress_RefreshBoxInfo();
        }
    }

    #endregion

    #region Month event

    /// <summary>
    /// The monthly offer shows today: it is not hidden until tomorrow and this month's package is
    /// not bought yet (a package bought shows again from the 1st of next month).
    /// </summary>
    public bool Check_MontEventShowDay()
    {
        Refresh_MonthEventCheck();
        if (monthEventCheck.Check_Purched() && !monthEventCheck.Check_NewMonth())
        {
            return false;
        }
        return monthEventCheck.Check_ShowDay();
    }

    /// <summary>
    /// The "don't show today" toggle: on hides the offer until the next midnight, off shows it
    /// again. Saved at once.
    /// </summary>
    public void Progress_MonthEvetDontShowNextDay(bool dontShow)
    {
        if (dontShow)
        {
            monthEventCheck.Progress_DontShowDay();
            monthDontShowTicks = DateTime.Today.Ticks;
        }
        else
        {
            monthEventCheck.Progress_ShowDay();
            monthDontShowTicks = 0;
        }
        ItemDB.Progress_Save();
    }

    /// <summary>
    /// The month's package is bought; saved at once.
    /// </summary>
    public void Progress_MonthPurched()
    {
        monthEventCheck.Progress_Purch();
        monthPurchedTicks = Get_MonthFirstDay().Ticks;
        ItemDB.Progress_Save();
    }

    // 불러온 뒤 MonthEventCheck 의 날짜를 저장된 달, 날로 되살림 (그 달, 그 날이 지났으면 그대로 둠)
    private void Refresh_MonthEventCheck()
    {
        if (monthEventCheck == null)
        {
            monthEventCheck = new MonthEventCheck();
        }

        if (monthPurchedTicks != 0 && monthPurchedTicks == Get_MonthFirstDay().Ticks)
        {
            monthEventCheck.Progress_Purch();
        }

        if (monthDontShowTicks != 0 && monthDontShowTicks == DateTime.Today.Ticks)
        {
            monthEventCheck.Progress_DontShowDay();
        }
    }

    private static DateTime Get_MonthFirstDay()
    {
        return new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
    }

    #endregion
}
