/*
 * Queues the HomeMenuBT buttons the player reserves and runs their tasks one at a time in a
 * coroutine. Progress_TaskReservation toggles a button in or out of the queue and labels each
 * queued button with its 1-based position. Progress_TaskRun empties the queue from the head. For
 * each task it turns the home scene to the task's room, starts the task, then waits for the
 * character to finish. The screen stays locked, and Check_IsRunning reports true, while that loop
 * runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TaskReservationSystem
{
    private bool running;
    private List<HomeMenuBT> reservationTask = new List<HomeMenuBT>();

    /// <summary>
    /// Each read returns a fresh Progress_TaskRun enumerator over the same shared queue.
    /// </summary>
    public IEnumerator Task
    {
        get
        {
            return Progress_TaskRun();
        }
    }

    public IEnumerator Progress_TaskRun()
    {
        yield return new WaitUntil(() => !HomeScene.Instance.Check_CharacterIsWorking());

        while (true)
        {
            HomeScene.Instance.ScreenLock = true;
            running = true;

            if (Check_ScheduleICountIsZero())
            {
                break;
            }

            if (!HomeScene.Instance.Check_Room(Get_ScheduledTask(0).Get_TaskData().Get_Room()))
            {
                HomeScene.Instance.Progress_SpinningHome(Get_ScheduledTask(0).Get_TaskData().Get_Room());
            }

            yield return new WaitUntil(() => !HomeScene.Instance.Check_CharacterIsWorking());
            yield return new WaitForSeconds(0.4f);

            // Checked again after the waits, because the queue can be emptied or unreserved while
            // they run.
            if (Check_ScheduleICountIsZero())
            {
                break;
            }

            HomeTaskInfo task = Get_ScheduledTask(0);
            HomeScene.Instance.Progress_TaskStart(task);
            HomeScene.Instance.Progress_ReservationDone();

            // Waits for the character to reach the task's spot before the button's progress
            // circle starts.
            yield return new WaitUntil(() => !HomeScene.Instance.Check_CharacterTaskMoving());

            task.myBt.Progress_StartTaskProgressCircle();
            task.Refresh_Button();
            // The head is removed only after its task has started, and the rest are then
            // renumbered. With [A, B, C], B becomes 1 and C becomes 2.
            Set_ScheduleRemoveFromList(task, 0);
            Progress_RefreshCount();

            yield return new WaitUntil(() => !HomeScene.Instance.Check_CharacterIsWorking());

            HomeScene.Instance.Progress_AddTutoTaskCount();

            yield return new WaitForSeconds(0.8f);
        }

        HomeScene.Instance.ScreenLock = false;
        running = false;
    }

    /// <summary>
    /// Removes the entry at buttonIndex when the queue is not empty; the run loop passes 0, the
    /// head.
    /// </summary>
    public void Set_ScheduleRemoveFromList(HomeTaskInfo task, int buttonIndex)
    {
        if (reservationTask.Count >= 1)
        {
            reservationTask.RemoveAt(buttonIndex);
        }
    }

    private HomeTaskInfo Get_ScheduledTask(int i)
    {
        if (reservationTask.Count <= 0)
        {
            return null;
        }

        if (reservationTask.Contains(reservationTask[i]))
        {
            return reservationTask[i].Get_TaskInfo();
        }

        return null;
    }

    public bool Check_ScheduleICountIsZero()
    {
        return Get_ScheduledCount() <= 0;
    }

    public int Get_ScheduledCount()
    {
        return reservationTask.Count;
    }

    public void ReservationClear()
    {
        reservationTask.Clear();
    }

    private void Progress_RefreshCount()
    {
        for (int i = 0; i < reservationTask.Count; i++)
        {
            reservationTask[i].ReservationTask(i + 1);
        }
    }

    /// <summary>
    /// Toggles the button. A queued button can be removed only once every tutorial is finished, and
    /// the remaining buttons are then renumbered from 1. An unqueued button is added only if its
    /// task count is above 0 and final AP minus the AP already reserved is above 0. For example, AP
    /// 5 with 5 reserved opens the AP popup instead. The count check runs first.
    /// </summary>
    public void Progress_TaskReservation(HomeMenuBT taskButtonInfo)
    {
        if (reservationTask.Contains(taskButtonInfo))
        {
            if (!ItemDB.Check_TutorialFinished_All())
            {
                return;
            }

            reservationTask.Remove(taskButtonInfo);
            taskButtonInfo.UnreservationTask();
            HomeScene.Instance.Progress_TaskUnReservationEffect();

            for (int i = 0; i < reservationTask.Count; i++)
            {
                reservationTask[i].ReservationTask(i + 1);
            }
        }
        else
        {
            if (taskButtonInfo.Get_TaskInfo().Get_Count() <= 0)
            {
                HomeScene.Instance.Progress_TaskReFillPopup(taskButtonInfo);
                return;
            }

            if (ItemDB.Get_CharacterDB().Get_FinalAP() - HomeScene.Instance.actionReservationPoint <= 0)
            {
                HomeScene.Instance.Progress_APFillPopup();
                return;
            }

            HomeScene.Instance.Progress_TaskReservationEffect();
            reservationTask.Add(taskButtonInfo);
            taskButtonInfo.ReservationTask(reservationTask.Count);
        }
    }

    public bool Check_IsRunning()
    {
        return running;
    }
}
