/*
 * One slot button that shows a HomeTaskInfo icon and remembers its slot index. A null task hides
 * the button. Otherwise it shows the task icon, and input is allowed only when Check_TaskLevel
 * passes. Clicks forward this button to the TaskScheduleUI singleton, which is looked up in Start.
 */
using UnityEngine;

public class ScheduledButton : MonoBehaviour {
	int myIndex;
	[SerializeField]
	UIButton myButton;

	HomeTaskInfo taskInfo;

	TaskScheduleUI taskScheduleUI;

	void Start () {
		// TaskScheduleUI sets its instance in Awake, which runs before any Start in a loaded
		// scene, so the lookup here finds it.
		if(taskScheduleUI == null)
		{
			taskScheduleUI = TaskScheduleUI.instance;
		}
	}

	public HomeTaskInfo Get_Task()
	{
		return taskInfo;
	}

	public int Get_ButtonIndex()
	{
		return myIndex;
	}

	public void Set_TaskInfo(HomeTaskInfo taskData, int Index)
	{
		myIndex = Index;
		taskInfo = taskData;

		if(myButton == null)
		{
			// The button is found on first use, so a setter called before Start still has a button
			// to work on.
			myButton = GetComponentInChildren<UIButton>();
		}

		if (taskData == null)
		{
			myButton.gameObject.SetActive(false);

			myButton.normalSprite = string.Empty;
			myButton.pressedSprite = string.Empty;
			myButton.hoverSprite = string.Empty;
		}
		else
		{
			myButton.gameObject.SetActive(true);
			// NGUI gets its input through the collider, so a task that fails the level check is
			// shown but cannot be clicked.
			myButton.GetComponent<BoxCollider>().enabled = taskData.Check_TaskLevel();
			myButton.GetComponent<UISprite>().spriteName = taskData.sIcon;
			myButton.GetComponent<UISprite>().MakePixelPerfect();

			myButton.normalSprite = string.Empty;
			myButton.pressedSprite = string.Empty;
			myButton.hoverSprite = string.Empty;
		}
		
	}

	/// <summary>
	/// Same display logic as Set_TaskInfo, but myIndex is kept. TaskScheduleUI uses this while
	/// shifting tasks between slots, so each slot keeps its own position.
	/// </summary>
	public void Set_ScheduleInfo(HomeTaskInfo taskData)
	{
		taskInfo = taskData;

		if (myButton == null)
		{
			myButton = GetComponentInChildren<UIButton>();
		}

		if (taskData == null)
		{
			myButton.gameObject.SetActive(false);
			myButton.normalSprite = string.Empty;
			myButton.pressedSprite = string.Empty;
			myButton.hoverSprite = string.Empty;
		}
		else
		{
			myButton.gameObject.SetActive(true);
			myButton.GetComponent<BoxCollider>().enabled = taskData.Check_TaskLevel();
			myButton.GetComponent<UISprite>().spriteName = taskData.sIcon;
			myButton.GetComponent<UISprite>().MakePixelPerfect();

			myButton.normalSprite = string.Empty;
			myButton.pressedSprite = string.Empty;
			myButton.hoverSprite = string.Empty;
		}
	}

	
	public void Button_UnRegist()
	{
		// The stored index tells the UI and the manager which queued entry to remove.
		taskScheduleUI.Set_RemoveSchedule(this, myIndex);
	}
	public void Button_Regist()
	{
		taskScheduleUI.Set_RegistrationSchedule(this);
	}

}
