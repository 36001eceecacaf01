using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quest panel's and the attendance's side of a character: the day's daily quests (drawn from
/// Data/DailyQuest each new day, each following its statistic from the moment it was given) and
/// the attendance week and day (AttendanceCheck), which moves on once a day when the day's prize
/// is mailed.
/// </summary>
public partial class CharacterDB
{
    // 하루의 일일 퀘스트 수 (퀘스트 패널의 줄 수)
    private const int DAILY_QUEST_COUNT = 3;

    // 오늘의 일일 퀘스트와 그 날 (DateTime Ticks, 날짜)
    [SerializeField] private List<DailyQuestGoal> dailyQuestGoalList = new List<DailyQuestGoal>();
    [SerializeField] private long dailyQuestDayTicks = 0;

    // 출석 (주, 날)과 마지막으로 출석한 날 (DateTime Ticks, 날짜)
    [SerializeField] private AttendanceCheck attendanceCheck = new AttendanceCheck();
    [SerializeField] private long attendanceDayTicks = 0;

    #region Daily quest

    /// <summary>
    /// Today's daily quests; a new day draws new ones.
    /// </summary>
    public List<DailyQuestGoal> Get_DailyQuestGoals()
    {
        if (dailyQuestDayTicks != DateTime.Today.Ticks || dailyQuestGoalList.Count < DAILY_QUEST_COUNT)
        {
            Progress_NewDailyQuest();
        }

        for (int i = 0; i < dailyQuestGoalList.Count; i++)
        {
            dailyQuestGoalList[i].Set_Owner(this);
        }
        return dailyQuestGoalList;
    }

    /// <summary>
    /// Draws the day's daily quests again now.
    /// </summary>
    public List<DailyQuestGoal> Get_ForceDailyQuestGoals()
    {
        Progress_NewDailyQuest();
        return Get_DailyQuestGoals();
    }

    // 서로 다른 퀘스트를 뽑아 지금의 통계 값에서 시작 (저장됨)
    private void Progress_NewDailyQuest()
    {
        dailyQuestGoalList.Clear();

        TableManager tableManager = TableManager.GetInstance();
        int questCount = Math.Min(DAILY_QUEST_COUNT, tableManager.dicDailyQuestData.Count);
        List<int> pickedList = new List<int>();
        while (pickedList.Count < questCount)
        {
            DailyQuestData data = tableManager.Get_RandomDailyQuest();
            if (pickedList.Contains(data.id))
            {
                continue;
            }

            pickedList.Add(data.id);
            dailyQuestGoalList.Add(new DailyQuestGoal(data, Get_StatisticsData((E_STATISTICS_KEY)data.id)));
        }

        dailyQuestDayTicks = DateTime.Today.Ticks;
        ItemDB.Progress_Save();
    }

    #endregion

    #region Attendance

    // 출석 주 (0 ~ 3)
    public int Get_AttendanceWeek()
    {
        return attendanceCheck.Get_Week();
    }

    // 출석 날 (0 ~ 6, 오늘 받을 날)
    public int Get_AttendanceDay()
    {
        return attendanceCheck.Get_Day();
    }

    /// <summary>
    /// Today's attendance is not taken yet (a new player's first day is).
    /// </summary>
    public bool Check_NewDayAttendance()
    {
        // 마지막 출석이 오늘이면 확인 시각(저장되지 않음)을 오늘 0시로 되돌림
        if (attendanceDayTicks == DateTime.Today.Ticks)
        {
            attendanceCheck.Set_NewDay();
        }
        return attendanceCheck.Check_NewDay();
    }

    /// <summary>
    /// Today's prize is mailed: attendance moves to the next day (and week) and saves.
    /// </summary>
    public void Progress_NewDayAttendance()
    {
        attendanceCheck.Progress_NextDay();
        attendanceDayTicks = DateTime.Today.Ticks;
        ItemDB.Progress_Save();
    }

    #endregion
}
