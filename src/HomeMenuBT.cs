/*
 * Drives one task button on the home screen. It is bound to a HomeTaskInfo, picks which room
 * widget set to show, and switches between idle, running, reserved and cooldown looks.
 * Init_HomeTaskInfo or Init_HomeTaskFill must run before Start, because Start and Update read the
 * bound info. SetParentHomeScene supplies the scene that taps are forwarded to: HomeMenuEvent
 * dispatches by button type, and TouchSelectHomeMenuBtn hands this button to the scene to start a
 * task. The cooldown counts down in Update, and whatever is left is written to the character DB
 * when the object is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomeMenuBT : MonoBehaviour
{
	private HomeTaskInfo buttonTaskInfo;
	private HomeScene homeScene;

	[Header("정보 관련 파라미터")]
    [SerializeField]	public UISprite taskIcon;
	[SerializeField]	GameObject taskClockObj;
	[SerializeField]	UILabel leftTimeLabel;
	[SerializeField]	UISprite newSprite;

	[Header("태스크 관련 세트")]
	[SerializeField]	GameObject[] setObjs;
	[SerializeField]	UISprite[] countsSprite;
	[SerializeField]	UISprite[] gymCounts;
	[SerializeField]	TweenAlpha statupAlpha;
	[SerializeField]	UILabel homeExpLabel;
	[SerializeField]	UILabel officeGoldLabel;
	[SerializeField]	UILabel reservationLabel;
	[SerializeField]	UISprite backCircle;
    [SerializeField]	UISprite frontCircle;

	[Header("색상 변경용 할당 오브젝트")]
	[SerializeField]	UISprite[] colorSprite;
	[SerializeField]	UILabel[] colorLabel;

	/// <summary>
	/// Slot position set by Set_TaskOrder and only read back through Get_TaskLocation.
	/// </summary>
	int iTaskOrder;
    bool bFocus;
	CharacterBase character;
	/// <summary>
	/// True while the progress circle runs; RunUI sets it and Progress_Circle clears it.
	/// </summary>
	bool circleStart;
	/// <summary>
	/// Seconds left on the cooldown clock; positive values tick down in Progress_Alarm, and
	/// OnDestroy saves the value.
	/// </summary>
	float alarmTime;
	CharacterDB charDB;

	/// <summary>
	/// Full colour for the usable look; deactiveColor is the half-brightness grey used while
	/// running or reserved.
	/// </summary>
	Color activeColor = new Color(1.0f, 1.0f, 1.0f);
	Color deactiveColor = new Color(0.5f, 0.5f, 0.5f);

	[Header("튜토리얼 화살표")]
	[SerializeField]	GameObject tutorialArrow;

    void Awake()
    {
        bFocus = false;
    }

	void Start()
	{
		charDB = ItemDB.Get_CharacterDB();
		taskIcon.MakePixelPerfect();
		// The reinforce badge is decided once here, while the custom-skill and buy badges are
		// re-polled every frame in Update.
		if(Get_TaskInfo().Check_ButtonType(HOME_BT_TYPE.STREET_REINFORCE))
		{
			newSprite.gameObject.SetActive(charDB.Check_IsNewItem());
		}
		else if(Get_TaskInfo().Check_ButtonType(HOME_BT_TYPE.STREET_BUY))
		{

		}
	}

    void Update()
    {
		// The clock ticks every frame for any button type; the circle only updates after RunUI has
		// set circleStart.
		Progress_Alarm();
		if(circleStart)
		{
			Progress_Circle();
		}

		if(Get_TaskInfo().Check_ButtonType(HOME_BT_TYPE.STREET_CUSTOM_SKILL))
		{
			newSprite.gameObject.SetActive(charDB.isNewSkill);
		}
		else if(Get_TaskInfo().Check_ButtonType(HOME_BT_TYPE.STREET_BUY))
		{
			newSprite.gameObject.SetActive(charDB.Check_FreeBoxTimer());
		}
    }

	/// <summary>
	/// For custom-skill and buy buttons, Update overwrites this value on the next frame.
	/// </summary>
	public void Progress_NewActive(bool active)
	{
		newSprite.gameObject.SetActive(active);
	}

    public bool FocusState
    {
        get { return bFocus; }
        set
        {
            bFocus = value;
        }
    }

	public void Init_HomeTaskInfo(HomeTaskInfo info)
    {
		buttonTaskInfo = info;

		if(info != null)
        {
			// The back-reference lets the task info reach this button; OnDestroy clears it only if
			// it still points here.
			buttonTaskInfo.myBt = this;
            name = info.sName;
			taskIcon.spriteName = buttonTaskInfo.sIcon;
			taskIcon.MakePixelPerfect();

			// Reinforce buttons stop after icon setup, so no room widget set is chosen and no
			// counts are drawn.
			if(buttonTaskInfo.Check_ReinforceButton())
			{
				return;
			}

			switch(info.eRoom)
			{
			case HOME_ROOM.STREET_ROOM:
				Init_Street();
				break;
			case HOME_ROOM.HOME_ROOM:
				Init_Home(buttonTaskInfo);
				break;
			case HOME_ROOM.OFFICE_ROOM:
				Init_Office(buttonTaskInfo);
				break;
			case HOME_ROOM.GYM_ROOM:
				Init_Gym(buttonTaskInfo);
				break;
			}
		}
    }


	/// <summary>
	/// Works like Init_HomeTaskInfo but leaves myBt untouched and skips the task-count bars; the
	/// gym room still redraws its gym pips.
	/// </summary>
	public void Init_HomeTaskFill(HomeTaskInfo info)
	{
		buttonTaskInfo = info;
		
		if(info != null)
		{
			name = info.sName;
			taskIcon.spriteName = buttonTaskInfo.sIcon;
			taskIcon.MakePixelPerfect();
			
			if(buttonTaskInfo.Check_ReinforceButton())
			{
				return;
			}
			
			switch(info.eRoom)
			{
			case HOME_ROOM.STREET_ROOM:
				Init_Street();
				break;
			case HOME_ROOM.HOME_ROOM:
				Init_FillHome(buttonTaskInfo);
				break;
			case HOME_ROOM.OFFICE_ROOM:
				Init_FillOffice(buttonTaskInfo);
				break;
			case HOME_ROOM.GYM_ROOM:
				Init_FillGym(buttonTaskInfo);
				break;
			}
		}
	}

	void Init_Street()
	{
		// Passing -1 hides every widget set, leaving only the icon.
		Init_TaskObjsActive(-1);
	}

	void Init_Home(HomeTaskInfo info)
	{
		Init_TaskObjsActive(1);
		CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(info.taskInfo.iCurTaskID);
		homeExpLabel.text = taskData.iRewardItemCount1.ToString() ;
		Progress_RefreshTaskCounts();
	}

	void Init_Office(HomeTaskInfo info)
	{
		Init_TaskObjsActive(2);
		CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(info.taskInfo.iCurTaskID);
		officeGoldLabel.text = taskData.iRewardItemCount1.ToString();
		Progress_RefreshTaskCounts();
	}

	void Init_Gym(HomeTaskInfo info)
	{
		// Uses set 0 and shares homeExpLabel with the home room, then adds the five gym pips.
		Init_TaskObjsActive(0);
		CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(info.taskInfo.iCurTaskID);
		homeExpLabel.text = taskData.iRewardItemCount1.ToString();
		Progress_RefreshTaskCounts();
		Progress_RefreshGymCounts();
	}

	void Init_FillHome(HomeTaskInfo info)
	{
		Init_TaskObjsActive(1);
		CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(info.taskInfo.iCurTaskID);
		homeExpLabel.text = taskData.iRewardItemCount1.ToString() ;
	}

	void Init_FillOffice(HomeTaskInfo info)
	{
		Init_TaskObjsActive(2);
		CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(info.taskInfo.iCurTaskID);
		officeGoldLabel.text = taskData.iRewardItemCount1.ToString() ;
	}

	void Init_FillGym(HomeTaskInfo info)
	{
		Init_TaskObjsActive(0);
		CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(info.taskInfo.iCurTaskID);
		homeExpLabel.text = taskData.iRewardItemCount1.ToString() ;
		Progress_RefreshGymCounts();
	}

	/// <summary>
	/// Hides all sets, then shows the one at index: 0 is gym, 1 home, 2 office, and -1 shows none.
	/// </summary>
	void Init_TaskObjsActive(int index)
	{
		for(int i = 0; i < setObjs.Length; i++)
		{
			setObjs[i].SetActive(false);
		}

		if(index != -1 && setObjs.Length >= 1)
		{
			setObjs[index].SetActive(true);
		}
	}

	public bool Check_TaskUID(int UID)
	{
		return buttonTaskInfo.Get_TaskUID() == UID;
	}

	public bool Check_ButtonType(HOME_BT_TYPE type)
	{
		return buttonTaskInfo.eBtType == type;
	}

	public bool Check_ButtonCoolTime()
	{
		return Get_TaskInfo().Get_TaskData().Check_CoolTimeIsDone();
	}

	public HomeTaskInfo Get_TaskInfo()
	{
		return buttonTaskInfo;
	}

	public int Get_TaskLocation()
	{
		return iTaskOrder;
	}

	public int Get_TaskButtonNumber()
	{
		return buttonTaskInfo.taskInfoIdx;	
	}
	
	public int Get_TaskUID()
	{
		return buttonTaskInfo.Get_TaskUID();
	}
	
	public HOME_BT_TYPE Get_ButtonType
    {
        get { return buttonTaskInfo.eBtType; }
    }

	public KEY_ANIM_LIST Get_CharacterAni
	{
		get { return buttonTaskInfo.ePlayAnim; }
	}

	/// <summary>
	/// Overwrites iCurTaskID on the info's task data, so later lookups by that ID get the new task.
	/// </summary>
	public void Set_HomeTaskUpgrage(int id)
	{
		buttonTaskInfo.Get_TaskData().iCurTaskID = id;
	}

	public void Set_TaskOrder(int taskOrder)
	{
		iTaskOrder = taskOrder;
	}

	public void Set_HomeCharacter(CharacterBase chBase)
	{
		character = chBase;
	}

	public void Progress_TutoDisable()
	{
		// Tutorial lock: dims the icon to 30% and disables its collider so it can't be tapped.
		taskIcon.color = new Color(0.3f, 0.3f, 0.3f);
		taskIcon.GetComponent<BoxCollider>().enabled = false;
	}

	public void Progress_TutoEnd()
	{
		taskIcon.color = Color.white;
		taskIcon.GetComponent<BoxCollider>().enabled = true;
	}

	public void Progress_TutoActive()
	{
		taskIcon.color = Color.white;
		// Enables the first BoxCollider found on this object or its children, which may not be the
		// icon's own, and shows the guide arrow.
		gameObject.GetComponentInChildren<BoxCollider>().enabled = true;
		tutorialArrow.SetActive(true);
	}

	public void HomeMenuEvent()
    {
	    // A hidden icon means the cooldown clock is showing, because Progress_ClockAlarm hides the
	    // icon, so taps are ignored then.
	    if(!taskIcon.gameObject.activeSelf)
	        return;
        // Button types are tested first, in this order. Only if none matches does the animation
        // key decide, and only after that does the code fall back to task reservation.
        if (Get_ButtonType == HOME_BT_TYPE.STREET_CUSTOM_SKILL)
        {
			homeScene.Progress_ShowSkillPopup(true);
			tutorialArrow.SetActive(false);
        }
		else if(Get_ButtonType == HOME_BT_TYPE.STREET_WORLDGRANDPRIX)
		{
			homeScene.Progress_ShowGrandPrixPopup();
			tutorialArrow.SetActive(false);
		}
		else if(Get_ButtonType == HOME_BT_TYPE.STREET_FREERACE)
		{
			homeScene.Progress_PopupJustRace();
			tutorialArrow.SetActive(false);
		}
        else if (Get_ButtonType == HOME_BT_TYPE.STREET_RACE)
        {
			homeScene.Progress_ShowRaceMapSelectPopup(this);
			tutorialArrow.SetActive(false);
        }
		else if(Get_ButtonType == HOME_BT_TYPE.HOME_REINFORCE ||
		        Get_ButtonType == HOME_BT_TYPE.OFFICE_REINFORCE ||
		        Get_ButtonType == HOME_BT_TYPE.GYM_REINFORCE)
		{
			// Reinforce buttons only give click feedback here, and the arrow stays visible.
			SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
		}
		else if(Get_ButtonType == HOME_BT_TYPE.STREET_BUY)
		{
			homeScene.Button_Shop();
			tutorialArrow.SetActive(false);
		}
        else if (Get_CharacterAni == KEY_ANIM_LIST.KEY_STREET_BUY 
            || Get_CharacterAni == KEY_ANIM_LIST.KEY_STREET_CUSTOM
            || Get_CharacterAni == KEY_ANIM_LIST.KEY_STREET_STORAGE
            || Get_CharacterAni == KEY_ANIM_LIST.KEY_STREET_REPAIR)
        {
			// Street door animations play the character animation, open the door, then disable the
			// icon collider so it can't be pressed again until a tutorial call re-enables a
			// collider.
			tutorialArrow.SetActive(false);
			SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
			DelegateEvent.NotifyPlayCharacterAnimation(gameObject, Get_CharacterAni);
			homeScene.Progress_SteetDoorOpen();
			taskIcon.GetComponent<BoxCollider>().enabled = false;
		}
        else
        {
			// Looked up by Get_TaskUID; reservation only happens when the table has an entry for
			// it.
			CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(Get_TaskUID());
			if(taskData != null)
			{
				homeScene.Progress_TaskReservation(this);
				tutorialArrow.SetActive(false);
			}
        }
    }

	public void SetParentHomeScene(HomeScene homeScene)
    {
        this.homeScene = homeScene;
    }

	public void TouchSelectHomeMenuBtn() 
	{
		if(homeScene == null) return;
		// Taps are ignored before SetParentHomeScene, while the progress circle is up, and while
		// the cooldown clock shows.
		if(backCircle != null && backCircle.gameObject.activeSelf) return;
		if(taskClockObj != null && taskClockObj.gameObject.activeSelf) return;
		homeScene.SetSelectButton(this);
		homeScene.Progress_StartTaskEvent();
	}

	void Progress_Alarm()
	{
		if(alarmTime > 0)
		{
			alarmTime -= Time.deltaTime;
			// Example: 125.4 s left gives Floor(2.09) = 2 and Floor(5.4) = 5, shown as "02:05".
			string strMinute = Mathf.Floor(alarmTime / 60).ToString("00");
			string strSecond = Mathf.Floor(alarmTime % 60).ToString("00");
			string strLeftTime = strMinute + ":" + strSecond;
			leftTimeLabel.text = strLeftTime;
			
			// The tick that crosses zero restores the icon and the active look.
			if(alarmTime <= 0)
			{
				EndClockAlarm();
			}
		}
	}

	void Progress_Circle()
	{
		// Without a character from Set_HomeCharacter, the circle stays unchanged and circleStart
		// stays set.
		if(character == null)
		{
			return;
		}
		// Fill runs down as play time rises, so 0.25 gives 0.75; updates stop once play time
		// reaches 9.0.
		frontCircle.fillAmount = 1.0f - character.Get_CurrentAnimatorPlayTime();
        if (character.Get_CurrentAnimatorPlayTime() >= 9.0f)
        {
            circleStart = false;
        }
	}

	/// <summary>
	/// Shows the reserved look with the queue position, so count 2 shows "2nd".
	/// </summary>
	public void ReservationTask(int count)
	{
		ReservationUI();
		reservationLabel.text = Get_CountString(count);
	}

	public void UnreservationTask()
	{
		// Returns to the active look without touching the clock.
		ActiveUI();		
	}

	/// <summary>
	/// Ordinal text: 1, 2 and 3 get st, nd and rd, and any other count gets th, so 4 gives "4th".
	/// </summary>
	string Get_CountString(int count)
	{
		switch(count)
		{
		case 1:
			return string.Format("1st");
		case 2:
			return string.Format("2nd");
		case 3:
			return string.Format("3rd");
		default:
			return string.Format("{0}th", count);
		}
	}

	public void Progress_GymStatupLabel()
	{
		statupAlpha.PlayForward();
	}

	public void Progress_RefreshTaskCounts()
	{
		int count = buttonTaskInfo.Get_Count();
		// The first count bars are filled: with count 2 and four sprites, indexes 0 and 1 fill and
		// 2 and 3 stay empty; count 0 leaves all empty.
		for(int i = countsSprite.Length - 1; i >= 0; i--)
		{
			countsSprite[i].spriteName = i <=  count - 1? "Icon_Bar_Fill" : "Icon_Bar_Empty" ;
		}
	}

	public void Progress_RefreshGymCounts()
	{
		CharacterDB characterDB = ItemDB.Get_CharacterDB();
		CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(buttonTaskInfo.Get_TaskUID());
		Dictionary<int, int> gymDic = TableManager.GetInstance().Get_TaskReward(taskData);
		int totalPower = 0;

		// Only the first reward key is used: its gym count becomes totalPower and the loop breaks;
		// an empty reward map leaves it at 0.
		foreach(KeyValuePair<int, int> gymIter in gymDic)
		{
			totalPower = characterDB.Get_GymCount(gymIter.Key);
			break;
		}

		// Pips 0 to 4 are reset before the first totalPower are filled, so 3 gives three filled
		// and two empty.
		for(int i = 0; i < 5 ; i++)
		{
			gymCounts[i].spriteName = "Icon_Gym_Empty" ;
		}

		for(int i = 0; i < totalPower ; i++)
		{
			gymCounts[i].spriteName = "Icon_Gym_Fill" ;
		}


	}

	public void Progress_StartTaskProgressCircle()
	{
		RunUI();
	}

	public void Progress_StartClockAlarm(float time)
	{
		// ActiveUI clears the circle first, then the clock replaces the icon, then the countdown
		// starts.
		ActiveUI();
		Progress_ClockAlarm(true);
		alarmTime = time;
	}

	void Progress_ClockAlarm(bool check)
	{
		taskIcon.gameObject.SetActive(!check);
		taskClockObj.SetActive(check);
	}

	public void EndClockAlarm()
	{
		Progress_ClockAlarm(false);
		ActiveUI();
	}

	void ColorChange(bool active)
	{
		for(int i = 0; i < colorSprite.Length; i++)
		{
			colorSprite[i].color = active ? activeColor : deactiveColor;
		}

		for(int i = 0; i < colorLabel.Length; i++)
		{
			colorLabel[i].color = active ? activeColor : deactiveColor;
		}
	}

	void OnDestroy()
	{
		// Buttons that were never bound, or were bound without task data, save nothing.
		if(Get_TaskInfo() == null) return;
		if(Get_TaskInfo().Get_TaskData() == null) return;

		// Cleared only if no other button has taken over this info since.
		if(buttonTaskInfo.myBt == this)
			buttonTaskInfo.myBt = null;

		CharacterDB characterDB = ItemDB.Get_CharacterDB();
		int UID = buttonTaskInfo.taskInfo.iCurTaskID;
		// Stored against iCurTaskID. The value is 0 if no clock ever ran, and at or below 0 after
		// a clock finished.
		characterDB.Set_CoolTime(UID, alarmTime);
	}

	void RunUI()
	{
		// Running look: starts circle updates, greys the widgets, shows both circles and hides the
		// rank label.
		circleStart = true;
		ColorChange(false);
		backCircle.gameObject.SetActive(true);
		frontCircle.gameObject.SetActive(true);
		reservationLabel.gameObject.SetActive(false);
	}

	void ActiveUI()
	{
		// If homeExpLabel isn't assigned, nothing changes: colours and circles stay as they were.
		if(homeExpLabel == null)
			return; 
		ColorChange(true);
		backCircle.gameObject.SetActive(false);
		frontCircle.gameObject.SetActive(false);
		reservationLabel.gameObject.SetActive(false);
	}

	void ReservationUI()
	{
		// Reserved look: widgets greyed, circles hidden and the rank label shown.
		ColorChange(false);
		backCircle.gameObject.SetActive(false);
		frontCircle.gameObject.SetActive(false);
		reservationLabel.gameObject.SetActive(true);
	}
	
}
