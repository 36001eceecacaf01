using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One task of a character's room: the task ids of its subject tier by tier (taskIdList, from the
/// task table), the tier in use (iCurTaskID), how many runs are left and the end of its cool time
/// (the countdown a task button shows). CharacterDB keeps them per room and saves them with the
/// character; a reinforce button holds a TaskData(0) that no table task backs.
/// </summary>
[System.Serializable]
public class TaskData
{
    // 처음 가지는 작업 횟수
    public const int START_COUNT = 5;

    // 같은 주제의 태스크 ID (티어 순)
    public List<int> taskIdList = new List<int>();
    // 지금 쓰는 태스크 ID
    public int iCurTaskID;

    // 남은 작업 횟수
    [SerializeField] private int count = START_COUNT;
    // 쿨타임이 끝나는 시각 (DateTime Ticks, 0 이면 없음)
    [SerializeField] private long coolTimeEndTicks = 0;

    // 저장 데이터 읽기용
    public TaskData()
    {
    }

    public TaskData(int taskID)
    {
        iCurTaskID = taskID;
    }

    public int Get_TaskIdx()
    {
        return iCurTaskID;
    }

    /// <summary>
    /// The room of the task (from its table type: 1 office, 2 gym, 3 home); NONE without a table row.
    /// </summary>
    public HOME_ROOM Get_Room()
    {
        CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(iCurTaskID);
        if (taskData == null)
        {
            return HOME_ROOM.NONE;
        }

        return TableManager.GetInstance().Get_Room(taskData.iTaskTpye);
    }

    public int Get_Count()
    {
        return count;
    }

    /// <summary>
    /// Changes the runs left by amount (-1 for a run, +3 for a refill); never below zero.
    /// </summary>
    public void Set_Count(int amount)
    {
        count = System.Math.Max(0, count + amount);
    }

    /// <summary>
    /// Starts the cool time: it ends time seconds from now (0 or less: none).
    /// </summary>
    public void Set_CoolTime(float time)
    {
        coolTimeEndTicks = time > 0.0f ? System.DateTime.Now.AddSeconds(time).Ticks : 0;
    }

    public bool Check_CoolTimeIsDone()
    {
        return System.DateTime.Now.Ticks >= coolTimeEndTicks;
    }

    // 남은 쿨타임 (초)
    public float Get_LeftCoolTime()
    {
        if (Check_CoolTimeIsDone())
        {
            return 0.0f;
        }

        return (float)new System.TimeSpan(coolTimeEndTicks - System.DateTime.Now.Ticks).TotalSeconds;
    }
}
