using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The home screen's part of a character's data: its tasks per room (from the task table), the task
/// slots, AP, the ad refills of AP and task counts, the task cool times, the gym stat counts and
/// the badges of the home buttons and portrait. The mail and the bosses beaten are the race side's
/// (CharacterDB.Race).
/// </summary>
public partial class CharacterDB
{
    // 한 번에 예약할 수 있는 태스크 수
    private const int TASK_SLOT_NUMBER = 3;
    // 체육관 스탯 아이콘 수
    private const int GYM_COUNT_MAX = 5;
    // 광고로 충전할 수 있는 하루 횟수 (AP, 작업 횟수 각각)
    private const int AD_REFILL_MAX = 3;

    // 새 스킬 표시 (스킬 팝업이 지움)
    public bool isNewSkill = false;

    // 방마다의 태스크
    [SerializeField] private List<TaskData> homeTaskList = new List<TaskData>();
    [SerializeField] private List<TaskData> officeTaskList = new List<TaskData>();
    [SerializeField] private List<TaskData> gymTaskList = new List<TaskData>();

    // 광고 충전: 남은 횟수와 그 횟수가 정해진 날 (DateTime Ticks, 날짜)
    [SerializeField] private int apRefillLeft = AD_REFILL_MAX;
    [SerializeField] private int taskRefillLeft = AD_REFILL_MAX;
    [SerializeField] private long refillDayTicks = 0;

    // 무료 박스를 다시 받을 수 있는 시각 (DateTime Ticks, 0 이면 지금; 무료 박스를 주는 쪽이 정함)
    [SerializeField] private long nextFreeBoxTicks = 0;

    // 새 업적 표시 (업적 쪽이 정함)
    [SerializeField] private bool isNewAchievement = false;

    #region Money

    // 가진 AP
    public int Get_FinalAP()
    {
        return Get_Money((int)TYPE_KEY.RESOURCE_ACTION_POINT);
    }

    #endregion

    #region Level

    /// <summary>
    /// The level as two digits ("01"); the callers put "Lv." before it.
    /// </summary>
    public string Get_LevelString()
    {
        return Get_Level().ToString("00");
    }

    /// <summary>
    /// The last world grand prix boss beaten, or null when none is.
    /// </summary>
    public WorldGrandPrixBossData Get_LastBossClearData()
    {
        if (bossClearList.Count <= 0)
        {
            return null;
        }

        return TableManager.GetInstance().GetWorldGrandPrixBossData(bossClearList[bossClearList.Count - 1]);
    }

    #endregion

    #region Task

    /// <summary>
    /// The character's tasks of a room, keyed by their order. Each subject of the character's task
    /// table for that room has one TaskData, made on first need (tier 1, full count) and kept after.
    /// </summary>
    public Dictionary<int, TaskData> Get_TaskData(HOME_ROOM room)
    {
        List<TaskData> taskList = Get_TaskList(room);

        Dictionary<int, TaskData> dicTask = new Dictionary<int, TaskData>();
        for (int i = 0; i < taskList.Count; i++)
        {
            dicTask.Add(i, taskList[i]);
        }
        return dicTask;
    }

    private List<TaskData> Get_TaskList(HOME_ROOM room)
    {
        List<TaskData> taskList;
        switch (room)
        {
            case HOME_ROOM.HOME_ROOM: taskList = homeTaskList; break;
            case HOME_ROOM.OFFICE_ROOM: taskList = officeTaskList; break;
            case HOME_ROOM.GYM_ROOM: taskList = gymTaskList; break;
            default: return new List<TaskData>();
        }

        // 테이블에 있는데 아직 없는 태스크를 만든다 (새 캐릭터, 새로 생긴 태스크)
        foreach (KeyValuePair<int, List<int>> pair in Get_TableTasks(room))
        {
            if (pair.Value == null || pair.Value.Count <= 0)
            {
                continue;
            }

            bool exist = false;
            for (int i = 0; i < taskList.Count; i++)
            {
                if (taskList[i].taskIdList.Contains(pair.Value[0]))
                {
                    exist = true;
                    break;
                }
            }

            if (!exist)
            {
                TaskData newTask = new TaskData(pair.Value[0]);
                newTask.taskIdList = new List<int>(pair.Value);
                taskList.Add(newTask);
            }
        }

        return taskList;
    }

    // 이 캐릭터의 방별 태스크 테이블 (주제, 티어별 태스크 ID)
    private Dictionary<int, List<int>> Get_TableTasks(HOME_ROOM room)
    {
        TableManager table = TableManager.GetInstance();

        switch ((KEY_CHARACTER_LIST)bodyID)
        {
            case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA:
                if (room == HOME_ROOM.HOME_ROOM) return table.dicSynezaHomeTask;
                if (room == HOME_ROOM.OFFICE_ROOM) return table.dicSynezaOfficeTask;
                return table.dicSynezaGymTask;

            case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE:
                if (room == HOME_ROOM.HOME_ROOM) return table.dicMarieHomeTask;
                if (room == HOME_ROOM.OFFICE_ROOM) return table.dicMarieOfficeTask;
                return table.dicMarieGymTask;

            default:
                if (room == HOME_ROOM.HOME_ROOM) return table.dicSteveHomeTask;
                if (room == HOME_ROOM.OFFICE_ROOM) return table.dicSteveOfficeTask;
                return table.dicSteveGymTask;
        }
    }

    public int Get_TaskSlotNumber()
    {
        return TASK_SLOT_NUMBER;
    }

    /// <summary>
    /// Keeps the cool time a task button had left (its countdown) on the task with that id, so the
    /// button shows it again on the next visit; a running countdown is saved at once.
    /// </summary>
    public void Set_CoolTime(int taskUID, float time)
    {
        HOME_ROOM[] rooms = { HOME_ROOM.HOME_ROOM, HOME_ROOM.OFFICE_ROOM, HOME_ROOM.GYM_ROOM };
        for (int r = 0; r < rooms.Length; r++)
        {
            List<TaskData> taskList = Get_TaskList(rooms[r]);
            for (int i = 0; i < taskList.Count; i++)
            {
                if (taskList[i].iCurTaskID != taskUID)
                {
                    continue;
                }

                taskList[i].Set_CoolTime(time);
                if (time > 0.0f)
                {
                    ItemDB.Progress_Save();
                }
                return;
            }
        }
    }

    /// <summary>
    /// How many of a gym stat item (a gym task's reward) the character has, 0 to 5 icons.
    /// </summary>
    public int Get_GymCount(int statItemID)
    {
        return System.Math.Min(Get_StackCount(statItemID), GYM_COUNT_MAX);
    }

    /// <summary>
    /// Counts a finished task in the statistics of its room.
    /// </summary>
    internal void Progress_TaskStatistics(HOME_ROOM room)
    {
        switch (room)
        {
            case HOME_ROOM.OFFICE_ROOM: Progress_AddStatistics(E_STATISTICS_KEY.KEY_TASK_OFFICE, 1); break;
            case HOME_ROOM.GYM_ROOM: Progress_AddStatistics(E_STATISTICS_KEY.KEY_TASK_GYM, 1); break;
            case HOME_ROOM.HOME_ROOM: Progress_AddStatistics(E_STATISTICS_KEY.KEY_TASK_HOME, 1); break;
        }
    }

    #endregion

    #region Refill

    /// <summary>
    /// An ad refill of this kind is left today.
    /// </summary>
    public bool Check_CanRefill(TaskRefillPopup.RefillType type)
    {
        return Get_LeftRefill(type) > 0;
    }

    public int Get_LeftRefill(TaskRefillPopup.RefillType type)
    {
        Refresh_RefillDay();
        return type == TaskRefillPopup.RefillType.REFILL_AP ? apRefillLeft : taskRefillLeft;
    }

    public int Get_MaxRefill(TaskRefillPopup.RefillType type)
    {
        return AD_REFILL_MAX;
    }

    /// <summary>
    /// The time until the ad refills come back (the next day), as "hh:mm:ss".
    /// </summary>
    public string Get_RefillLeftTime(TaskRefillPopup.RefillType type)
    {
        System.TimeSpan left = System.DateTime.Today.AddDays(1) - System.DateTime.Now;
        return string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);
    }

    /// <summary>
    /// One ad refill of this kind is used; saved at once.
    /// </summary>
    public void Progress_ShowAdd(TaskRefillPopup.RefillType type)
    {
        Refresh_RefillDay();
        if (type == TaskRefillPopup.RefillType.REFILL_AP)
        {
            apRefillLeft = System.Math.Max(0, apRefillLeft - 1);
        }
        else
        {
            taskRefillLeft = System.Math.Max(0, taskRefillLeft - 1);
        }
        ItemDB.Progress_Save();
    }

    // 날이 바뀌었으면 광고 충전 횟수를 채운다
    private void Refresh_RefillDay()
    {
        long today = System.DateTime.Today.Ticks;
        if (refillDayTicks != today)
        {
            refillDayTicks = today;
            apRefillLeft = AD_REFILL_MAX;
            taskRefillLeft = AD_REFILL_MAX;
        }
    }

    #endregion

    #region Badge

    // 새로 얻고 아직 보지 않은 장비가 있는지
    public bool Check_IsNewItem()
    {
        foreach (ItemData item in ownedItemsContainer.Values)
        {
            if (item.isNew)
            {
                return true;
            }
        }
        return false;
    }

    // 무료 박스를 지금 받을 수 있는지
    public bool Check_FreeBoxTimer()
    {
        return System.DateTime.Now.Ticks >= nextFreeBoxTicks;
    }

    // 우편함에 받을 것이 있는지
    public bool Check_NewMail()
    {
        return mailItemList.Count > 0;
    }

    public bool Check_NewAchievement()
    {
        return isNewAchievement;
    }

    #endregion
}
