/*
 * Singleton that queues HomeTaskInfo tasks and runs them one after another. Registration checks
 * free slots and whether the running AP or gold total still fits the character's current amount.
 * Set_RunSchedule starts a coroutine that repeatedly takes the front task, spins to its room if
 * needed, starts it, drops it and waits. Cancel empties the queue, stops the coroutine and unlocks
 * the home screen. TaskScheduleUI mirrors the queue in its slot buttons and calls back here.
 */
using System.Collections;
using System.Collections.Generic;
using Template;
using UnityEngine;

public class TaskScheduleManager : MonoBehaviour {
	public static TaskScheduleManager instance;

	// 코루틴 함수 사용 목적.
	IEnumerator scheduleCoroutine;

	// UI구성하는 스크립트 함수 사용용
	[SerializeField]
	TaskScheduleUI taskUI;


	// 이상은 비동기 함수 처리용 함수.

	// 이하 데이터와, 패널 제어처리용 함수

	List<HomeTaskInfo> scheduleList = new List<HomeTaskInfo>();

	/// <summary>
	/// goldCost and apCost hold the sum of iUseResourceVal over queued tasks, per resource. They
	/// are compared with the character's totals, never deducted from them.
	/// </summary>
	CharacterDB curDBPack;
	int goldCost;
	int apCost;

	bool running = false;
	bool pause = false;

	void Awake () {
		Init_Script();
	}
	
	void Init_Script()
	{
		instance = this;
		curDBPack = ItemDB.Get_CharacterDB();
	}

	/// <summary>
	/// Resets the costs, the list and the UI slots together, so they stay in step.
	/// </summary>
	public void Init_ScheduleList()
	{
		// 비용을 초기화해준다.
		goldCost = apCost = 0;
		// 리스트를 초기화해준다.
		scheduleList.Clear();
		scheduleList = new List<HomeTaskInfo>();

		// UI에 표시되는 부분은 별도로 비워줌
		taskUI.Set_ClearData();
	}

	public int Get_ScheduledCount()
	{
		return scheduleList.Count;
	}

	HomeTaskInfo Get_ScheduledTask(int i)
	{
		// An empty list yields null. Otherwise i must be a valid index.
		if(scheduleList.Count <= 0)
		{
			return null;
		}

		if (scheduleList.Contains(scheduleList[i]))
		{
			return scheduleList[i];
		}
		else
		{
			return null;
		}
		
	}

	public bool Check_IsRunning()
	{
		return running;
	}

	public bool Check_ScheduleIsPause()
	{
		return pause;
	}

	public bool Check_ScheduleICountIsZero()
	{
		return Get_ScheduledCount() <= 0;
	}

	public bool Check_Duplicate(HomeTaskInfo task)
	{

		for (int i = 0; i < Get_ScheduledCount(); i++)
		{
			if (Get_ScheduledTask(i) == task)
			{
				return true;
			}
		}
		return false;
	}

	public bool Check_CanRegistration(HomeTaskInfo task)
	{
		if(task == null)
		{
			return false;
		}


		// The queue is capped at the character's task slot count.
		if(scheduleList.Count >= curDBPack.Get_TaskSlotNumber())
		{
			// 착수 인원이 최대이므로 더 이상 넣을 수 없음.
			return false;
		}

		CharacterTaskData dbTask = TableManager.GetInstance().GetCharTaskData(task.Get_TaskUID());
		if (dbTask == null)
		{
			return false;
		}
		
		// Only AP and gold tasks can register; any other resource falls through to false. With 10
		// AP, 6 already queued and a 5 AP task, 11 > 10, so it is rejected.
		int useResourceUID = dbTask.iUseResourceID;
		// 비용을 지불하기 충분한지 판별
		// AP
		if(useResourceUID == (int)TYPE_KEY.RESOURCE_ACTION_POINT)
		{
			int _apCost = apCost + dbTask.iUseResourceVal;
			if (Check_Cost(curDBPack.Get_FinalAP(), _apCost))
			{
				return true;
			}
		}
		// 골드
		else if (useResourceUID == (int)TYPE_KEY.RESOURCE_GOLD)
		{
			int _goldCost = goldCost + dbTask.iUseResourceVal;
			if (Check_Cost(curDBPack.Get_FinalGold(), _goldCost))
			{
				return true;
			}
		}

		return false;
	}

	public bool Check_Cost(int point ,int cost)
	{
		return point >= cost;
	}

	/// <summary>
	/// True 정지. False 진행
	/// </summary>
	public void Set_SchedulePause(bool check)
	{
		pause = check;
	}

	public void Set_ScheduleCancel()
	{
		// 스케줄 리스트 비우기
		goldCost  = apCost = 0;
		for (int i = 0; i < Get_ScheduledCount(); i++)
		{
			Set_ScheduleRemoveFromList(Get_ScheduledTask(i));
		}

		Init_ScheduleList();

		// 코루틴으로 구현된 함수 종료처리
		StopCoroutine(scheduleCoroutine);
		running = false;

		// 집 씬에서 처리되는 계약 취소 처리
		HomeScene.Instance.ScreenLock = false;
		HomeScene.Instance.EventButtonList(HomeScene.Instance.Get_Room(), true);
	}

	public void Set_RunSchedule()
	{
		// A fresh enumerator is made for each run and kept so cancel can stop it.
		scheduleCoroutine = Progress_ScheduleRun();
		StartCoroutine(scheduleCoroutine);

		// 스케줄 UI  비가시화
		Show_SchedulePopupActive(false);
	}

	// 스케줄 등록
	public void Set_ScheduleRegistration(HomeTaskInfo task)
	{
		if (Check_CanRegistration(task))
		{
			// The cost is added only when registration is allowed, which keeps the totals equal to
			// the queue's sum.
			Set_AddCost(task);
			scheduleList.Add(task);
		}
	}

	void Set_AddCost(HomeTaskInfo task)
	{
		CharacterTaskData dbTask =
			TableManager.GetInstance().GetCharTaskData(task.Get_TaskUID());
		if (dbTask == null)
		{
			return;
		}

		int useResourceUID = dbTask.iUseResourceID;
		// 비용을 지불하기 충분한지 판별
		// AP
		if (useResourceUID == (int)TYPE_KEY.RESOURCE_ACTION_POINT)
		{
			int _apCost = apCost + dbTask.iUseResourceVal;
			// Check_CanRegistration has already passed for this task, so this check passes too.
			if (Check_Cost(curDBPack.Get_FinalAP(), _apCost))
			{
				apCost += dbTask.iUseResourceVal;
			}
		}
		// 골드
		else if (useResourceUID == (int)TYPE_KEY.RESOURCE_GOLD)
		{
			int _goldCost = goldCost + dbTask.iUseResourceVal;
			if (Check_Cost(curDBPack.Get_FinalGold(), _goldCost))
			{
				goldCost += dbTask.iUseResourceVal;
			}
		}
	}

	public int Get_ScheduleIndex(HomeTaskInfo task)
	{
		return scheduleList.IndexOf(task);
	}

	public void Set_ScheduleRemoveFromList(HomeTaskInfo task)
	{
		int scheduleIndex = -1;

		// 등록한 스케줄 중 들어온 작업 데이터와 대조해서 인덱스 뽑아냄
		// 아님 작업 데이터가 없어짐
		for (int i = 0; i < Get_ScheduledCount(); i++)
		{
			if (Get_ScheduledTask(i) == task)
			{
				scheduleIndex = i;
				break;
			}
		}

		// A task that is not queued is ignored, so no refund is made.
		if(scheduleIndex <= -1)
		{
			return;
		}

		// 비용 다시 환급해줌
		CharacterTaskData dbTask =
			TableManager.GetInstance().GetCharTaskData(task.Get_TaskUID());

		int useResourceUID = dbTask.iUseResourceID;
		// AP
		if (useResourceUID == (int)TYPE_KEY.RESOURCE_ACTION_POINT)
		{
			apCost -= dbTask.iUseResourceVal;
		}
		// 골드
		else if (useResourceUID == (int)TYPE_KEY.RESOURCE_GOLD)
		{
			goldCost -= dbTask.iUseResourceVal;
		}

		scheduleList.RemoveAt(scheduleIndex);
	}

	public void Set_ScheduleRemoveFromList(HomeTaskInfo task, int buttonIndex)
	{
		// 비용 다시 환급해줌
		CharacterTaskData dbTask =
			TableManager.GetInstance().GetCharTaskData(task.Get_TaskUID());

		// The refund happens before removal. buttonIndex must match the task's position in the
		// list, since the entry is removed by position only.
		int useResourceUID = dbTask.iUseResourceID;
		// AP
		if (useResourceUID == (int)TYPE_KEY.RESOURCE_ACTION_POINT)
		{
			apCost -= dbTask.iUseResourceVal;
		}
		// 골드
		else if (useResourceUID == (int)TYPE_KEY.RESOURCE_GOLD)
		{
			goldCost -= dbTask.iUseResourceVal;
		}

		if(scheduleList.Count >= 1)
		{
			scheduleList.RemoveAt(buttonIndex);
		}
	}

	/// <summary>
	/// 리스트에 등록된 스케줄을 순차 착수하는 코루틴 함수
	/// </summary>
	public IEnumerator Progress_ScheduleRun()
	{
		// Runs only once the character is idle. Each pass locks the screen, disables room buttons,
		// spins to the front task's room if needed, waits, then starts that task.
		yield return new WaitUntil(() => { return !HomeScene.Instance.Check_CharacterIsWorking(); });

		while (true)
		{
			running = true;
			HomeScene.Instance.ScreenLock = true;

			if (Check_ScheduleICountIsZero())
			{
				break;
			}

			HomeScene.Instance.EventButtonList(HOME_ROOM.STREET_ROOM, false);
			HomeScene.Instance.EventButtonList(HOME_ROOM.HOME_ROOM, false);
			HomeScene.Instance.EventButtonList(HOME_ROOM.GYM_ROOM, false);
			HomeScene.Instance.EventButtonList(HOME_ROOM.OFFICE_ROOM, false);

			// BG가 리스트 0번째 인덱스의 위치와 다르면 스핀처리 함수를 호출한다.
			if (!HomeScene.Instance.Check_Room(Get_ScheduledTask(0).Get_TaskData().Get_Room()))
			{
				HomeScene.Instance.Progress_SpinningHome(Get_ScheduledTask(0).Get_TaskData().Get_Room());
			}

			yield return new WaitUntil(() => { return !HomeScene.Instance.Check_CharacterIsWorking(); });
			yield return new WaitForSeconds(1f);

			// The count is checked again because the queue may have been emptied during the waits.
			if (Check_ScheduleICountIsZero())
			{
				break;
			}

			HomeScene.Instance.Progress_TaskStart(Get_ScheduledTask(0));
			// The started task is at index 0. Removing it refunds its cost and moves the next task
			// to the front.
			Set_ScheduleRemoveFromList(Get_ScheduledTask(0), 0);
			// Pausing holds the loop here until unpaused and the character is free.
			yield return new WaitUntil(() => { return !Check_ScheduleIsPause() && !HomeScene.Instance.Check_CharacterIsWorking(); });
			yield return new WaitForSeconds(2f);
		}

		running = false;

		// Reached when the queue is empty. The screen is unlocked, and only the current room's
		// buttons are re-enabled.
		HomeScene.Instance.ScreenLock = false;
		HomeScene.Instance.EventButtonList(HomeScene.Instance.Get_Room(), true);
	}

	/// <summary>
	/// 스케줄 작업화면이 활성화 되어 있는지
	/// </summary>
	public void Show_SchedulePopupActive(bool active)
	{
		// Hiding only toggles the view. Showing also clears the running flag and rebuilds both
		// lists.
		taskUI.Show_SchedulePopupActive(active);

		// 비활성화면 아무것도 하지 않고 리턴
		if (!active) { return; }

		running = false;
		taskUI.Show_TaskList();
		taskUI.Show_ScheduledList();
	}

	public void Button_CancelSchedule()
	{
		Set_ScheduleCancel();
	}

	/// <summary>
	/// 스케줄 작업 창 닫기
	/// </summary>
	public void Button_CloseSchedulePopup()
	{
		// Closing discards the queue, so nothing queued survives the popup closing.
		Init_ScheduleList();
		Show_SchedulePopupActive(false);
	}

	public void Button_ShowSchedulePopup()
	{
		Init_ScheduleList();
		Show_SchedulePopupActive(true);
	}
}
