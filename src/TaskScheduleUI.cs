/*
 * View for the task schedule popup, registered as a singleton in Awake. It fills the home, office
 * and gym buttons from HomeScene's task data. A row of slot buttons mirrors the manager's queue in
 * order. Registration and removal update the manager first and then redraw the affected slots.
 */
using System.Collections.Generic;
using UnityEngine;

public class TaskScheduleUI : MonoBehaviour
{
	public static TaskScheduleUI instance;

	TaskScheduleManager scheduleManager;

	[SerializeField]
	UIButton progressButton;

	[SerializeField]
	List<ScheduledButton> homeButtonList = new List<ScheduledButton>();
	[SerializeField]
	List<ScheduledButton> officeButtonList = new List<ScheduledButton>();
	[SerializeField]
	List<ScheduledButton> gymButtonList = new List<ScheduledButton>();


	[SerializeField]
	List<ScheduledButton> scheduleButtonList = new List<ScheduledButton>();
	

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start ()
	{
		Init();
	}

    private void Init()
    {
        if (scheduleManager == null)
        {
            // Fetched in Start, after the manager's Awake has set its instance.
            scheduleManager = TaskScheduleManager.instance;
        }
    }

    public void Show_SchedulePopupActive(bool active)
	{
		gameObject.SetActive(active);
	}

	public void Show_ProgressButton()
	{
	}

	public void Show_ScheduledList()
	{
		Set_ClearData();
	}

	public void Show_TaskList()
    {
        Init_TaskData(homeButtonList, HOME_ROOM.HOME_ROOM);
        Init_TaskData(officeButtonList, HOME_ROOM.OFFICE_ROOM);
        Init_TaskData(gymButtonList, HOME_ROOM.GYM_ROOM);
	}

	/// <summary>
	/// Fills the buttons in the dictionary's key order. The loop stops before the last key, the
	/// room's reinforce button (CharacterButtonInfo adds it last), which is no task to schedule.
	/// </summary>
	public void Init_TaskData(List<ScheduledButton> buttonList, HOME_ROOM room)
	{
		Dictionary<HOME_BT_TYPE, HomeTaskInfo> tTaskData = HomeScene.Instance.Get_CharacterButtonData().Get_ButtonListByRoomType(room);

        List<HOME_BT_TYPE> key = new List<HOME_BT_TYPE>();

        foreach (KeyValuePair<HOME_BT_TYPE, HomeTaskInfo> pair in tTaskData)
            key.Add(pair.Key);

        // buttonList needs at least one entry fewer than the room has keys.
        for(int i = 0; i < key.Count -1; i++)
        {
            buttonList[i].Set_TaskInfo(tTaskData[key[i]]
                , i);
        }

		
	}

	public void Set_RemoveSchedule(ScheduledButton button, int index)
	{
		// After removal, later slots shift left one place. For A,B,C, removing index 0 gives B,C
		// and an empty slot. Set_ScheduleInfo keeps each slot's own index.
		scheduleManager.Set_ScheduleRemoveFromList(button.Get_Task(), index);

		HomeTaskInfo tempData = null;
		for (int i = index; i < scheduleButtonList.Count - 1; i++)
		{
			tempData = scheduleButtonList[i + 1].Get_Task();
			scheduleButtonList[i].Set_ScheduleInfo(tempData);
			scheduleButtonList[i + 1].Set_ScheduleInfo(null);
		}
	}

	
	public void Set_RegistrationSchedule(ScheduledButton button)
	{
        if (scheduleManager.Check_CanRegistration(button.Get_Task()))
        {
            scheduleManager.Set_ScheduleRegistration(button.Get_Task());

            // The new task was appended, so it sits at Count-1. The clamp keeps the slot index at
            // 0 or above.
            int maxIndex = scheduleManager.Get_ScheduledCount() - 1;

            if (maxIndex <= 0)
            {
                maxIndex = 0;
            }

            // Set_TaskInfo gives the slot its index, which a later removal passes back.
            scheduleButtonList[maxIndex].Set_TaskInfo(button.Get_Task(), maxIndex);
        }
	}

	public void Set_ClearData()
	{
		foreach (ScheduledButton button in scheduleButtonList)
		{
			// Every slot is hidden and reset to index 0.
			button.Set_TaskInfo(null, 0);
		}
	}

	public void Button_RunSchedule()
	{
		scheduleManager.Set_RunSchedule();
	}
}
