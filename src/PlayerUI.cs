/*
 * Drives one player's in-race HUD: health and booster gauges, timer, speed, rank, active and
 * passive consumables, skill input icons, mobile touch buttons and result panels. SetPlayer must
 * supply the race data before Update refreshes any gauges, and Update does nothing until then.
 * Start only sets up the touch buttons and the active item slot. Touch button handlers look up
 * player 1 from DownHillRider, and each skill input goes to a skill manager while an icon for it
 * is added to skillInputedGrid. Result and navigation buttons mostly forward to PlayUIManager.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class PlayerUI : MonoBehaviour
{
	#region Variables
	// 슬라럼 UI
	[Header ("슬라럼 UI")]
	[SerializeField] private GameObject slalomPrefab;

	[Header ("패널 정보")]
	[SerializeField ] private GameObject playUPanel;
	[SerializeField] private ResultUI resultUIPanel;

	// 정보UI
	[Header ("정보 UI")]
	[SerializeField ]private GameObject consumablePanel;

	[Header ("정보 UI")]
	[SerializeField] private RaceRank raceRank;
	[SerializeField] private GameObject minimapUI;

	// 스킬
	[Header ("스킬 입력")]
	[SerializeField] GameObject skillInputContainerUI;
	[SerializeField] UIGrid skillInputedGrid;

	[Header ("타이머 및 스피드")]
	[SerializeField] private UILabel timerLabel;
	[SerializeField] private UILabel speedLabel;

	[Header ("이펙트")]
	[SerializeField] private GameObject boostEff;

	[Header ("게이지")]
	[SerializeField] private SlideGageUI healthGage;
	[SerializeField] private SlideGageUI boosterGage;

	[Header ("Consumable 아이템")]
	[SerializeField] private GameObject activeItemSlot;
	[SerializeField] private UISprite activeItem;
	[SerializeField] private PassivePopup passivePopup;

	[Header ("Active 아이템 라벨")]
	[SerializeField] private UILabel activeLabel;

	[Header ("튜토리얼 및 모바일 UI제어")]
	[SerializeField] public GameObject leftTouchBtn;
	[SerializeField] public GameObject rightTouchBtn;
	[SerializeField] public GameObject jumpTouchBtn;
	[SerializeField] public GameObject brakeTouchBtn;
	[SerializeField] public GameObject boosterTouchBtn;
	#endregion

	public int id;

	/// <summary>
	/// Race data of the player this HUD shows; it is null until SetPlayer, and gauges, item use and
	/// result display read it.
	/// </summary>
	[SerializeField]private PlayerRaceData player;

	public void SetPlayer(PlayerRaceData data)
	{
		player = data;
	}

	void Start()
	{
		InitUI();
	}

	void Update()
	{
		if (player == null)
		{
			return;
		}

		Progress_UpdateGage();
	}

	private void InitUI()
	{
		// Only mobile builds adjust the touch buttons; other platforms keep the scene's button
		// setup.
		if (TableManager.Check_Platform (PLATFORM.MOBILE)) {
			Init_Mobile ();
		}

		Refresh_ActiveItem ();
	}

	private void Init_Mobile()
	{
		// Brake mode hides the jump, booster and brake buttons, and slalom mode hides only jump
		// and booster. Other modes keep every button as placed.
		if (DownHillRider.Instance.Get_GameMode () == RIDING_GAME_MODE.BRAKE_MODE_GAME) {
			jumpTouchBtn.SetActive (false);
			boosterTouchBtn.SetActive (false);
			brakeTouchBtn.SetActive (false);
		}

		if (DownHillRider.Instance.Get_GameMode () == RIDING_GAME_MODE.SLARUM_MODE_GAME) {
			jumpTouchBtn.SetActive (false);
			boosterTouchBtn.SetActive (false);
		}
	}

	#region Mobile Button 상태 조절
	/// <summary>
	/// Toggling the BoxCollider as well as the UIButton stops NGUI from delivering touches to the
	/// button, not only its press visuals.
	/// </summary>
	public void Set_LeftButtonAble(bool value)
	{
		leftTouchBtn.GetComponent<UIButton> ().enabled = value;
		leftTouchBtn.GetComponent<BoxCollider> ().enabled = value;
	}

	public void Set_RightButtonAble(bool value)
	{
		rightTouchBtn.GetComponent<UIButton> ().enabled = value;
		rightTouchBtn.GetComponent<BoxCollider> ().enabled = value;
	}

	public void Set_JumpButtonAble(bool value)
	{
		jumpTouchBtn.GetComponent<UIButton> ().enabled = value;
		jumpTouchBtn.GetComponent<BoxCollider> ().enabled = value;
	}

	public void Set_BoosterButtonAble(bool value)
	{
		boosterTouchBtn.GetComponent<UIButton> ().enabled = value;
		boosterTouchBtn.GetComponent<BoxCollider> ().enabled = value;
	}

	public void Set_BrakeButtonAbel(bool value)
	{
		brakeTouchBtn.GetComponent<UIButton> ().enabled = value;
		brakeTouchBtn.GetComponent<BoxCollider> ().enabled = value;
	}

	public void Set_TutoJumpButtonActive()
	{
		// Snaps the jump button to the tween's end position and stops the tween, so the button
		// stays there instead of animating.
		jumpTouchBtn.transform.localPosition = jumpTouchBtn.GetComponent<TweenPosition> ().to;
		jumpTouchBtn.GetComponent<TweenPosition> ().enabled = false;
	}

	#endregion

	#region Consumable Item && Item effect Label 

	private void Refresh_ActiveItem()
	{
		// A key of 0 means no active item, so the slot and sprite are hidden, though the sprite
		// name is still looked up for that key.
		int useActiveItem = ItemDB.Get_CharacterDB ().useActiveItem;
		activeItemSlot.SetActive (useActiveItem != 0);
		activeItem.enabled = (useActiveItem != 0);

		activeItem.spriteName = TableManager.Get_ConsumableItemSpriteName (useActiveItem);
		activeItem.MakePixelPerfect ();
	}

	private void Progress_UseActiveItem()
	{
		// An active item can only be used while riding and with HP above zero; otherwise nothing
		// is spent and the slot is not refreshed.
		if (!DownHillRider.Instance.Check_RacingState(RacingState.Raicng_Riding))
		{
			return;
		}

		if (player.Get_HPGauge() <= 0f)
		{
			return;
		}
		// The key is read before spending, so the effect and the label use the item held at the
		// moment of the press.
		int useItemKey = ItemDB.Get_CharacterDB ().useActiveItem;

		if (ItemDB.Get_CharacterDB ().Process_SpendActiveItem ())
		{
			player.Progress_UseActiveItem (useItemKey);
		
			activeLabel.text = Get_ItemEffectString (useItemKey);
			// The tweens are rewound before the label is shown and enabled, so each use replays
			// from the start; the coroutine hides the label after one second.
			activeLabel.GetComponent<TweenScale> ().ResetToBeginning ();
			activeLabel.GetComponent<TweenAlpha> ().ResetToBeginning ();
			activeLabel.gameObject.SetActive (true);
			activeLabel.GetComponent<TweenScale> ().enabled = true;
			activeLabel.GetComponent<TweenAlpha> ().enabled = true;

			StartCoroutine (Progress_StartActiveLabel ());
		}
		    
		// Runs whether or not the spend succeeded, so the slot always reflects the current item
		// key.
		Refresh_ActiveItem ();
	}

	IEnumerator Progress_StartActiveLabel()
	{
		yield return new WaitForSeconds (1f);

		activeLabel.gameObject.SetActive (false);
	}

	private string Get_ItemEffectString(int itemKey)
	{
		switch ((CONSUM_KEY)itemKey)
		{
		case CONSUM_KEY.CONSUMABLEITEM_ACTIVE_00:
			return "MAX HP";

		case CONSUM_KEY.CONSUMABLEITEM_ACTIVE_01:
			return "MAX POWER";

		case CONSUM_KEY.CONSUMABLEITEM_ACTIVE_02:
			return "MAX SPEED";

		case CONSUM_KEY.CONSUMABLEITEM_PASSIVE_00:
			return "HP+ 20%";

		case CONSUM_KEY.CONSUMABLEITEM_PASSIVE_01:
			return "POWER+ 20%";

		case CONSUM_KEY.CONSUMABLEITEM_PASSIVE_02:
			return "SPEED+ 20%";
		}

		// Keys outside the six listed items give an empty label.
		return string.Empty;
	}



	public void Progress_UsePassiveItem()
	{
		// As with active items, the key is taken before the spend; the popup and the effect run
		// only when spending succeeds.
		int useItemKey = ItemDB.Get_CharacterDB ().usePassiveItem;
		if (ItemDB.Get_CharacterDB ().Process_SpendPassiveItem ()) {
			passivePopup.Refresh_PassivePopup (useItemKey);
			player.Progress_UsePassiveItem (useItemKey);
		}
	}

	public void Progress_PassiveNotShow ()
	{
		passivePopup.gameObject.SetActive (false);
	}

	#endregion 


	#region 정보 Get

	public RiderControll Get_Rider ()
	{
		return player.GetRider;
	}

	public ResultUI Get_ResultUI
	{
		get { return resultUIPanel; }
	}

	public RaceRank Get_RacingRank
	{
		get { return raceRank; }
	}

	public PlayerRaceData Get_RaceData()
	{
		return player;
	}
	#endregion

	#region 타이머 및 슬라럼 관련

	// 슬라럼 UI
	public void SetSlalomUI()
	{
		// Slalom mode adds its prefab under this HUD, hides the minimap, rank, booster and jump
		// controls, and starts the timer text at 00:30:00.
		CreateSlalomUI();

		//미니맵 비활성화
		SetActiveMinimap(false);
		SetActiveRaceRank(false);
		SetActiveBooster(false);
		SetActiveJump(false);
		SetTimer("00:30:00");
	}

	private void CreateSlalomUI()
	{
		GameObject ui = GameObject.Instantiate(slalomPrefab);
		// Resetting local position and scale after parenting places the prefab at this HUD's
		// origin at unit size.
		ui.transform.parent = this.transform;
		ui.transform.localPosition = Vector3.zero;
		ui.transform.localScale = Vector3.one;
	}


	public void SetCrashCorn(int count)
	{
		
	}

	public void SetTimer(string text)
	{
		timerLabel.text = text;
	}

	public void Progress_RunnerUI()
	{
		Debug.Log ("러너용 UI 활성화");
		brakeTouchBtn.GetComponent<UIButton> ().enabled = false;
	}

	#endregion


	/// <summary>
	/// 레이스 종료 관련.
	/// </summary>

	public bool Check_OwnerGoalIn()
	{
		return player.Check_RaceFinish ();
	}

	public void Set_PlayUIActive(bool check)
	{
		playUPanel.SetActive (check);
	}

	public void SetResultPanel(bool check)
	{
		resultUIPanel.gameObject.SetActive(check);
	}

	//스킬 입력 UI 연동

	public void SetShowSkillInputContainer(bool check)
	{
		skillInputContainerUI.SetActive(check);
	}


	// 미니 맵 표시
	public void SetActiveMinimap(bool check)
	{
		minimapUI.SetActive(check);
	}

	public void SetActiveBooster(bool check)
	{
		boosterTouchBtn.SetActive (check);
	}

	public void SetActiveJump(bool check)
	{
		jumpTouchBtn.SetActive (check);
	}

	private void Progress_UpdateGage()
	{
		healthGage.Refresh_SliderValue (player.Get_HPGauge());
		boosterGage.Refresh_SliderValue (player.Get_BoosterGauge());
	}

	#region RaceRank & Speed

	public void InitRankUI (int number)
	{
		Get_RacingRank.Refresh_RankInfo(number);
	}

	public void SetActiveRaceRank (bool check)
	{
		Get_RacingRank.gameObject.SetActive(check);
	}

	// 스피드
	public void UpdateSpeedLabel(int curSpeed)
	{
		speedLabel.text = curSpeed.ToString();
	}
	#endregion

	/// <summary>
	/// Sends the input to the character DB's skill manager, not to the assigned player;
	/// InputSkillCode below goes through the player instead.
	/// </summary>
	public void SetInputSkillCode(int code)
	{
		ItemDB.Get_CharacterDB ().skillManager.Progress_InputSkillKey (code);
	}

	#region Skill Input UI

	public void ShowSkillInput(bool bActive)
	{
		// Clears every input icon from the grid and hides the container.
		foreach(Transform indicator in skillInputedGrid.transform) 
		{
			Destroy (indicator.gameObject);
		} 
		SetShowSkillInputContainer (false);
	}

	public void CreatSkillInputUI(int iKey)
	{
		GameObject prefaSkillInput;
		// Loads the icon prefab from Resources on each call and sets its depth to 23 before
		// styling it.
		prefaSkillInput = Resources.Load("Prefabs/Prefab_SkillInputUI") as GameObject;

		GameObject InstanceSkillInput;
		InstanceSkillInput = GameObject.Instantiate (prefaSkillInput);

		UISprite skillSprite = InstanceSkillInput.GetComponent<UISprite>();
		skillSprite.depth = 23;
		Init_SkillInputIcon (skillSprite, iKey);

		SetShowSkillInputContainer(true);
		// Runs after the new icon has been parented into the grid, so the count includes it.
		CheckInputSkillCount ();
	}

	private void CheckInputSkillCount()
	{
		//생성 될 때마다 체크 하자.
		if (skillInputedGrid.transform.childCount >= 4) {
			foreach(Transform indicator in skillInputedGrid.transform) 
			{
				Destroy (indicator.gameObject);
			} 
		}
	}

	private void Init_SkillInputIcon(UISprite skillSprite, int skillKey)
	{
		TweenScale inputIconAni = skillSprite.gameObject.GetComponent<TweenScale> ();

		// Mobile uses one sprite for left and right, flipping it for right, and an empty sprite
		// name for jump and boost. Other platforms use a separate sprite per key. Keys not listed,
		// such as BREAK, keep the prefab's sprite.
		if (TableManager.Check_Platform (PLATFORM.MOBILE)) {
			switch ((INPUT_KEY)skillKey) {
			case INPUT_KEY.LEFT:
				skillSprite.spriteName = "Icon_SkillInput";
				skillSprite.flip = UIBasicSprite.Flip.Nothing;
				break;
			case INPUT_KEY.RIGHT:
				skillSprite.spriteName = "Icon_SkillInput";
				skillSprite.flip = UIBasicSprite.Flip.Horizontally;
				break;
			case INPUT_KEY.JUMP:
				skillSprite.spriteName = string.Empty;
				break;
			case INPUT_KEY.BOOST:
				skillSprite.spriteName = string.Empty;
				break;
			}
		} else {
			switch ((INPUT_KEY)skillKey) {
			case INPUT_KEY.LEFT:
				skillSprite.spriteName = "PS4Triangle";
				break;
			case INPUT_KEY.RIGHT:
				skillSprite.spriteName = "PS4Square";
				break;
			case INPUT_KEY.JUMP:
				skillSprite.spriteName = "PS4X";
				break;
			case INPUT_KEY.BOOST:
				skillSprite.spriteName = "X";
				break;
			}
		}
		


		if (inputIconAni != null)
		{
			// Replaces the scale tween's curve with a straight ramp from 0 to 1.
			inputIconAni.animationCurve = new AnimationCurve ();
			inputIconAni.animationCurve.AddKey (new Keyframe (0f, 0f));
			inputIconAni.animationCurve.AddKey (new Keyframe (1f, 1f));
		}

		skillSprite.transform.parent = skillInputedGrid.transform;
		skillSprite.transform.localScale = UnityEngine.Vector3.one;

		// Asks the grid to lay out its children again so the new icon is placed.
		skillInputedGrid.repositionNow = true;

		// Every icon in the grid replays its scale tween, not only the new one.
		foreach(Transform indicator in skillInputedGrid.transform) 
		{
			indicator.GetComponent<TweenScale> ().ResetToBeginning ();
			indicator.GetComponent<TweenScale> ().PlayForward ();
		}
	}
	#endregion

	//NGUI 버튼 이벤트
	public void Button_UseActiveItem ()
	{
		Progress_UseActiveItem ();
	}

	public void Button_NextStage()
	{
		PlayUIManager.Instance.Button_NextStage();
	}

	public void Button_QuitGame()
	{
        Application.Quit();
	}

	public void Button_ReStart()
	{
        PlayUIManager.Instance.Button_ReStart();
	}

	public void Button_ActiveConsum()
	{
		consumablePanel.SetActive (true);
	}

	public void Button_Return()
	{
        PlayUIManager.Instance.Button_Return();
    }

	public void Button_GoHome()
	{
        PlayUIManager.Instance.Button_GoHome();
	}

    //뒤로가기 버튼 입력 처리.
    public void Button_ESC ()
    {
        PlayUIManager.Instance.Button_PopupPauseMenu ();
    }

	public void ShowPopUpResult()
	{
		// The result panel is enabled before it is filled; Progress_ShowRaceResult below does not
		// enable it.
		SetResultPanel (true);
		this.Set_PlayUIActive (false);

		Get_ResultUI.Refresh_ShowPopupResult (player);
	}

	public void Progress_ShowRaceResult()
	{
		this.Set_PlayUIActive (false);
		Get_ResultUI.Progress_ShowRaceResult (this.Get_RaceData ());
	}

	public void BoosterEffectActive(bool check)
	{
		boostEff.GetComponent<BoostEffectAlpha> ().SetActive (check);
	}

	public void LeftBtnPress()
	{
		// Touch input always drives player 1, not the player this HUD was given in SetPlayer.
		PlayerRaceData player1 = DownHillRider.Instance.GetPlayerData (PlayerNum.Player_Num1);

		// Riding steers the bike and records a skill input; carrying the bike turns the runner
		// instead, with no skill input.
		if (player1.Check_RiderState (RideMode.RideBike))
		{
			SetInputSkillCode ((int)INPUT_KEY.LEFT);
			player1.GetRider.Set_Steer (-1f);
		}
		else if (player1.Check_RiderState (RideMode.CarryBike))
		{
			player1.GetRunner.RunnerTurn (-1f);
		}
	}

	public void LeftBtnRelease()
	{
		PlayerRaceData player1 = DownHillRider.Instance.GetPlayerData (PlayerNum.Player_Num1);

		if (player1.Check_RiderState (RideMode.RideBike))
		{
			player1.GetRider.Set_Steer (0f);
		}
		else if (player1.Check_RiderState (RideMode.CarryBike))
		{
			player1.GetRunner.RunnerTurn (0f);
		}
	}

	public void RightBtnPress()
	{
		PlayerRaceData player1 = DownHillRider.Instance.GetPlayerData (PlayerNum.Player_Num1);

		if (player1.Check_RiderState (RideMode.RideBike))
		{
			SetInputSkillCode ((int)INPUT_KEY.RIGHT);
			player1.GetRider.Set_Steer (1f);
		}
		else if (player1.Check_RiderState (RideMode.CarryBike))
		{
			player1.GetRunner.RunnerTurn (1f);
		}
	}

	public void RightBtnRelease()
	{
		PlayerRaceData player1 = DownHillRider.Instance.GetPlayerData (PlayerNum.Player_Num1);

		if (player1.Check_RiderState (RideMode.RideBike))
		{
			player1.GetRider.Set_Steer (0f);
		}
		else if (player1.Check_RiderState (RideMode.CarryBike))
		{
			player1.GetRunner.RunnerTurn (0f);
		}
	}

	public void JumpBtnPress()
	{
		PlayerRaceData player1 = DownHillRider.Instance.GetPlayerData (PlayerNum.Player_Num1);

		if (player1.Check_RiderState (RideMode.RideBike))
		{
			// The skill input is recorded even when the rider is airborne; only the lean is
			// skipped in the air.
			SetInputSkillCode ((int)INPUT_KEY.JUMP);
			if (player1.GetRider.Check_IsAir ())
			{
				return;
			}

			player1.GetRider.Progress_LeaningForTheJump ();
		}
	}

	public void JumpBtnRelease()
	{
		PlayerRaceData player1 = DownHillRider.Instance.GetPlayerData (PlayerNum.Player_Num1);

		// The jump itself fires on release, after the lean started on press; a runner jumps on
		// release only.
		if (player1.Check_RiderState (RideMode.RideBike))
		{
			player1.GetRider.Progress_Jump ();
		}
		else if (player1.Check_RiderState (RideMode.CarryBike))
		{
			player1.GetRunner.RunnerJump ();
		}
	}

	public void BoostBtnPress()
	{
		PlayerRaceData player1 = DownHillRider.Instance.GetPlayerData (PlayerNum.Player_Num1);

		if (player1.Check_RiderState (RideMode.RideBike))
		{
			SetInputSkillCode ((int)INPUT_KEY.BOOST);
			player1.GetRider.Progress_StartBoost ();
		}
		else if (player1.Check_RiderState (RideMode.CarryBike))
		{
			player1.GetRunner.BoostUP ();
		}
	}

	public void BrakeBtnPress()
	{
		PlayerRaceData player1 = DownHillRider.Instance.GetPlayerData (PlayerNum.Player_Num1);

		if (player1.Check_RiderState (RideMode.RideBike))
		{
			// As with jump, the skill code is sent before the airborne check, so a brake press
			// counts as skill input even though the brake is not applied in the air.
			SetInputSkillCode ((int)INPUT_KEY.BREAK);
			if (player1.GetRider.Check_IsAir ())
			{
				return;
			}

			player1.GetRider.Set_Brake(true);
		}
		else if (player1.Check_RiderState (RideMode.CarryBike))
		{
			player1.GetRunner.RunnerBreake (-1f);
		}
	}

	public void BrakeBtnRelease()
	{
		PlayerRaceData player1 = DownHillRider.Instance.GetPlayerData (PlayerNum.Player_Num1);

		if (player1.Check_RiderState (RideMode.RideBike))
		{
			player1.GetRider.Set_Brake(false);
		}
		else if (player1.Check_RiderState (RideMode.CarryBike))
		{
			player1.GetRunner.RunnerBreake (0f);
		}
	}


	public void RestartTouchBtn()
	{
		// Restart and go-to-title are ignored in the tutorial.
		if (DownHillRider.Instance.Get_GameMode () == RIDING_GAME_MODE.TUTORIAL) {
			return;
		}
		PlayUIManager.Instance.Button_ReStart ();
	}

	public void GoTitleTouchBtn()
	{
		if (DownHillRider.Instance.Get_GameMode () == RIDING_GAME_MODE.TUTORIAL) {
			return;
		}
		StartCoroutine (DownHillRider.Instance.GoTitleScene ());
    }

	public void GoHomeTouchBtn()
	{
		// Restores normal time scale before leaving, then removes any NextSceneInfo object found
		// in the scene.
		Time.timeScale = 1f;
		PlayUIManager.Instance.Button_GoHome();

        GameObject nextAssetObj = GameObject.Find("NextSceneInfo");
        if (nextAssetObj != null)
        {
            GameObject.Destroy(nextAssetObj);
        }
    }

	public void InputSkillCode (int code)
	{
		// Calls Init_AllSkillObtain on the assigned player before forwarding the key to that
		// player's own skill manager.
		player.Init_AllSkillObtain ();
		player.skillManager.Progress_InputSkillKey (code);
	}
}
