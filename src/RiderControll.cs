using UnityEngine;

/// <summary>
/// The player's rider on the bike in the race. The HUD's buttons steer, brake, lean and jump, and
/// boost from the gauge (BoostManager); a jump opens the trick input, and a trick played in the air
/// succeeds when its animation ends before the landing and fails (a crash) when the rider lands in
/// it. The animator's state scripts (JumpStartState, SteveSkillNNState, SkillEndState, SkillSuccess,
/// CrashNormalState, BikeFallCritialState…) call back into it.
/// No physics runs in the scripts: the speed is worked out here from the race stats and handed to
/// the Rigidbody, and the course reports itself through the trigger messages its colliders send:
/// the ground ("Ground" tag: landing; leaving it: in the air) and the finish line ("Goal" tag);
/// the rank markers and save points reach the rider through its RankMakerCenser and RespawnCenser.
/// </summary>
[RequireComponent(typeof(Animator))]
[RequireComponent(typeof(Rigidbody))]
public class RiderControll : MonoBehaviour, IRespawn
{
    public const string TAG_GROUND = "Ground";
    public const string TAG_GOAL = "Goal";

    // 애니메이터 파라미터
    private const string ANI_RACE_START = "RaceStartTrigger";
    private const string ANI_JUMP_READY = "JumpReadyTrigger";
    private const string ANI_JUMP = "JumpTrigger";
    private const string ANI_JUMP_END = "JumpEndTrigger";
    private const string ANI_BOOSTER_START = "BoosterStartTrigger";
    private const string ANI_SKILL_SUCCESS = "SkillSuccessTrigger";
    private const string ANI_FAIL_SKILL = "FailSkillTrigger";
    private const string ANI_FALL_TO_GROUND = "FallToGroundTrigger";
    private const string ANI_GOAL_IN = "GoalInTrigger";
    private const string ANI_WIN = "WinTrigger";
    private const string ANI_NOT_JUMP = "NotJump";
    private const string ANI_BRAKE = "Brake";
    private const string ANI_SPEED = "Speed";
    private const string ANI_STEER = "Steer";
    private const string ANI_STANDBY_INDEX = "StandByIndex";

    // 제로백 기준 속도 (km/h)
    private const float ZERO_TO_HUNDRED_SPEED = 100f;
    // 부스터 중 최고 속도 배율
    private const float BOOST_SPEED_RATE = 1.3f;
    // 이 비율 이상이면 고속 주행 (고속 드리프트 이펙트)
    private const float HIGH_SPEED_RATE = 0.9f;
    // 브레이크 감속 (km/h / 초)
    private const float BRAKE_DECELERATION = 60f;
    // 핸들 회전 (도 / 초)
    private const float STEER_ANGLE_SPEED = 60f;
    // 드리프트 중 부스터 충전 배율 (BoostManager: 드리프트 중 2배)
    private const float DRIFT_CHARGE_RATE = 2f;

    [Header("이펙트 위치 본")]
    public GameObject boneHead;
    public GameObject boneSpine;
    public GameObject boneFrame;
    public GameObject boneLFoot;
    public GameObject boneRFoot;

    [Header("자전거 충돌체")]
    [SerializeField] private Collider bikeCollider;

    [Header("주행 사운드")]
    [SerializeField] private AudioSource rideSound;
    public float volumSet = 1f;

    [Header("스킬")]
    public SteveSkill skill = SteveSkill.SKILL_NONE;
    public SkillDataInfo curSkillDataInfo;

    private Animator animator;
    private Rigidbody rigid;
    private RaceEffectController effectController;

    private PlayerNum playerNum = PlayerNum.Player_Num_None;
    private int characterID;
    private InGameStatData ingameStat = new InGameStatData();
    private BoostManager boostManager = new BoostManager();

    // 주행 상태
    private bool isRacing = false;
    private bool isGoalIn = false;
    private bool isAir = false;
    private bool isJumpReady = false;
    private bool isBrake = false;
    private bool isDrift = false;
    private bool isBoostShow = false;
    private bool isSkillSuccess = false;
    private float steer = 0f;
    private float curSpeed = 0f;

    // 리스폰 (세이브 포인트, 없으면 출발 위치)
    private GameObject respawnObj;
    private Vector3 startPosition;
    private Quaternion startRotation = Quaternion.identity;

    // 통과한 랭크마커 번호
    private int rankWeight = 0;

    #region 라이프 사이클

    void Awake()
    {
        animator = GetComponent<Animator>();
        rigid = GetComponent<Rigidbody>();
        effectController = GetComponent<RaceEffectController>();
    }

    void Update()
    {
        if (rideSound != null)
        {
            rideSound.volume = volumSet;
        }

        if (!isRacing)
        {
            return;
        }

        float deltaTime = Time.deltaTime;

        // 부스터 소모 (브레이크를 잡으면 끝남) 와 충전
        boostManager.Progress_Booster(isBrake);
        if (!boostManager.Check_IsBoost())
        {
            float charge = ingameStat.powerCharge * Get_PowerRate() * deltaTime;
            boostManager.Set_AddBoosterEnergy(isDrift ? charge * DRIFT_CHARGE_RATE : charge);
        }
        Refresh_BoostEffect();

        // 속도: 땅에서만 가속 / 감속, 공중에서는 그대로
        if (!isAir)
        {
            if (isBrake)
            {
                curSpeed = Move_Towards(curSpeed, 0f, BRAKE_DECELERATION * deltaTime);
            }
            else
            {
                curSpeed = Move_Towards(curSpeed, Get_TopSpeed(), Get_Acceleration() * deltaTime);
            }

            transform.Rotate(0f, steer * STEER_ANGLE_SPEED * deltaTime, 0f);
        }

        Refresh_Drift();

        // 물리 엔진이 이 속도로 자전거를 움직임
        Vector3 velocity = transform.forward * (curSpeed / 3.6f);
        velocity.y = rigid.velocity.y;
        rigid.velocity = velocity;

        animator.SetFloat(ANI_SPEED, curSpeed);
        animator.SetFloat(ANI_STEER, steer);
    }

    /// <summary>
    /// The course's colliders: the ground (landing) and the finish line.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(TAG_GROUND))
        {
            Progress_Landing();
        }
        else if (other.CompareTag(TAG_GOAL))
        {
            Progress_GoalIn();
        }
    }

    /// <summary>
    /// Leaving the ground (off a ramp) is a jump too.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag(TAG_GROUND) && isRacing && !isAir)
        {
            isAir = true;
            isJumpReady = false;
            animator.SetTrigger(ANI_JUMP);
        }
    }

    #endregion

    #region 초기화 / 정보

    /// <summary>
    /// Puts the rider on its start position with its number and character; it waits in its standby
    /// pose (by its slot on the start line) with the bike's collider off until the race starts.
    /// </summary>
    public void Init_PlayerParts(Transform startTransform, PlayerNum num, int standbyIndex, int charID)
    {
        playerNum = num;
        characterID = charID;

        if (startTransform != null)
        {
            transform.position = startTransform.position;
            transform.rotation = startTransform.rotation;
        }
        startPosition = transform.position;
        startRotation = transform.rotation;

        Set_BikeCollider(false);
        animator.SetInteger(ANI_STANDBY_INDEX, standbyIndex);
    }

    public void Init_InGameStat(InGameStatData stat)
    {
        if (stat != null)
        {
            ingameStat = stat;
        }
    }

    public PlayerNum Get_PlayerNum
    {
        get { return playerNum; }
    }

    public int Get_CharacterID()
    {
        return characterID;
    }

    public Rigidbody Get_Rigidbody
    {
        get { return rigid; }
    }

    public Animator Get_Animator
    {
        get { return animator; }
    }

    public PlayerRaceData Get_PlayerData()
    {
        if (DownHillRider.Instance == null)
        {
            return null;
        }
        return DownHillRider.Instance.GetPlayerData(playerNum);
    }

    // 현재 속도 (km/h)
    public float Get_Speed()
    {
        return curSpeed;
    }

    public bool Check_IsHighSpeed
    {
        get { return Check_IsBoost() || curSpeed >= ingameStat.bikeTopSpeed * Get_SpeedRate() * HIGH_SPEED_RATE; }
    }

    #endregion

    #region 주행

    /// <summary>
    /// GO!: the rider leaves its standby pose and rides.
    /// </summary>
    public void Progress_StartRacing()
    {
        isRacing = true;
        animator.SetTrigger(ANI_RACE_START);

        if (rideSound != null)
        {
            rideSound.Play();
        }
    }

    /// <summary>
    /// The race is over for the rider: it stops riding and the boost ends.
    /// </summary>
    public void Progress_RaceEnd()
    {
        isRacing = false;
        isBrake = false;
        steer = 0f;

        if (boostManager.Check_IsBoost())
        {
            boostManager.Progress_Booster(true);
        }
        Refresh_BoostEffect();

        if (effectController != null)
        {
            effectController.Set_DriftEffect(false);
        }
    }

    // -1 왼쪽, 1 오른쪽, 0 직진
    public void Set_Steer(float value)
    {
        steer = Mathf.Clamp(value, -1f, 1f);
    }

    public void Set_Brake(bool check)
    {
        isBrake = check;
        animator.SetBool(ANI_BRAKE, check);
    }

    public bool Check_IsAir()
    {
        return isAir;
    }

    private float Get_TopSpeed()
    {
        float topSpeed = ingameStat.bikeTopSpeed * Get_SpeedRate();
        return boostManager.Check_IsBoost() ? topSpeed * BOOST_SPEED_RATE : topSpeed;
    }

    // 제로백 (0 → 100km/h 걸리는 초) 으로 정해지는 가속
    private float Get_Acceleration()
    {
        float zeroToHundred = ingameStat.ZTH > 0f ? ingameStat.ZTH : 1f;
        return ZERO_TO_HUNDRED_SPEED / zeroToHundred;
    }

    // 최고 속도를 바로 (액티브 아이템 MAX SPEED)
    public void Set_TopSpeedNow()
    {
        curSpeed = Get_TopSpeed();
    }

    private float Get_SpeedRate()
    {
        PlayerRaceData data = Get_PlayerData();
        return data != null ? data.Get_SpeedRate() : 1f;
    }

    private float Get_PowerRate()
    {
        PlayerRaceData data = Get_PlayerData();
        return data != null ? data.Get_PowerRate() : 1f;
    }

    // 브레이크를 잡고 꺾으면 드리프트
    private void Refresh_Drift()
    {
        bool drift = isBrake && steer != 0f && !isAir && curSpeed > 0f;
        if (drift == isDrift)
        {
            return;
        }

        isDrift = drift;
        if (effectController != null)
        {
            effectController.Set_DriftEffect(isDrift);
        }
    }

    public void Set_BikeCollider(bool check)
    {
        if (bikeCollider != null)
        {
            bikeCollider.enabled = check;
        }
    }

    #endregion

    #region 부스터

    /// <summary>
    /// The boost button: boosts when the gauge holds enough (BoostManager: 10 of 100) while riding;
    /// the gauge is spent while the boost lasts.
    /// </summary>
    public void Progress_StartBoost()
    {
        if (!isRacing)
        {
            return;
        }

        bool wasBoost = boostManager.Check_IsBoost();
        boostManager.Progress_UseBoost();

        if (!wasBoost && boostManager.Check_IsBoost())
        {
            animator.SetTrigger(ANI_BOOSTER_START);
            Refresh_BoostEffect();
        }
    }

    public bool Check_IsBoost()
    {
        return boostManager.Check_IsBoost();
    }

    // 0 ~ 100
    public float Get_BoosterEnergy()
    {
        return boostManager.Get_BoosterEnergy();
    }

    public void Set_BoosterEnergy(float energy)
    {
        boostManager.Set_BoostGage(energy);
    }

    // 부스터 중에는 HUD 의 부스터 이펙트를 켬
    private void Refresh_BoostEffect()
    {
        bool isBoost = boostManager.Check_IsBoost();
        if (isBoost == isBoostShow)
        {
            return;
        }

        isBoostShow = isBoost;

        PlayerUI playerUI = Get_PlayerUI();
        if (playerUI != null)
        {
            playerUI.BoosterEffectActive(isBoost);
        }
    }

    #endregion

    #region 점프

    /// <summary>
    /// Jump pressed: the rider leans in, ready to jump on release.
    /// </summary>
    public void Progress_LeaningForTheJump()
    {
        if (!isRacing || isAir)
        {
            return;
        }

        isJumpReady = true;
        animator.SetBool(ANI_NOT_JUMP, false);
        animator.SetTrigger(ANI_JUMP_READY);
    }

    /// <summary>
    /// Jump released after leaning in: the rider takes off with its jump power. The animator's
    /// JumpStartState opens the trick input.
    /// </summary>
    public void Progress_Jump()
    {
        if (!isRacing || isAir || !isJumpReady)
        {
            return;
        }

        isJumpReady = false;
        isAir = true;

        Vector3 velocity = rigid.velocity;
        velocity.y = ingameStat.jumpPower;
        rigid.velocity = velocity;

        animator.SetTrigger(ANI_JUMP);
    }

    /// <summary>
    /// Back on the ground: the trick input closes and the HUD's input icons clear. A trick still
    /// playing fails (its state's Progress_SkillFail).
    /// </summary>
    private void Progress_Landing()
    {
        if (!isAir)
        {
            return;
        }

        isAir = false;

        Vector3 velocity = rigid.velocity;
        velocity.y = 0f;
        rigid.velocity = velocity;

        animator.SetTrigger(ANI_JUMP_END);

        PlayerUI playerUI = Get_PlayerUI();
        if (playerUI != null)
        {
            playerUI.ShowSkillInput(false);
        }
    }

    #endregion

    #region 스킬

    /// <summary>
    /// A learned trick whose command was entered in the air: the rider plays it.
    /// </summary>
    public void Progress_StartSkill(SkillDataInfo info)
    {
        skill = info.skill;
        curSkillDataInfo = info;
        isSkillSuccess = false;

        animator.SetTrigger(info.strAniTriggerName);
    }

    /// <summary>
    /// Called every frame of a trick: landing while it still plays is a failed trick, and a crash.
    /// </summary>
    public void Progress_SkillFail()
    {
        if (skill == SteveSkill.SKILL_NONE || isAir)
        {
            return;
        }

        Clear_Skill();
        isSkillSuccess = false;

        Add_Statistics(E_STATISTICS_KEY.KEY_SKILL_FAIL);

        Progress_Crash(ANI_FAIL_SKILL);
    }

    /// <summary>
    /// The trick's animation ended in the air (SkillEndState): the trick succeeded.
    /// </summary>
    public void Progress_SuccessSkill()
    {
        if (skill == SteveSkill.SKILL_NONE)
        {
            return;
        }

        isSkillSuccess = true;
        animator.SetTrigger(ANI_SKILL_SUCCESS);
    }

    // 스킬 성공으로 얻는 부스터 (SkillSuccess: 스킬 테이블의 파워)
    public void Progress_SuccessSkillGetBoostGage(int skillPower)
    {
        boostManager.Set_AddBoosterEnergy(skillPower * Get_PowerRate());
    }

    public bool Check_SkillSuccess()
    {
        return isSkillSuccess;
    }

    public void Init_SkillParameter()
    {
        Clear_Skill();
        isSkillSuccess = false;
        isAir = false;
        isJumpReady = false;
    }

    private void Clear_Skill()
    {
        skill = SteveSkill.SKILL_NONE;
        curSkillDataInfo.iItemID = 0;
        curSkillDataInfo.iItemUID = 0;
        curSkillDataInfo.skill = SteveSkill.SKILL_NONE;
        curSkillDataInfo.strAniTriggerName = string.Empty;
    }

    private void Add_Statistics(E_STATISTICS_KEY key)
    {
        CharacterDB characterDB = ItemDB.Get_CharacterDB();
        if (characterDB != null)
        {
            characterDB.Add_StatisticsValue(key, 1);
        }
    }

    #endregion

    #region 크래시 / 리스폰

    /// <summary>
    /// A crash stops the rider and damages the bike: a normal crash (the animator's
    /// CrashNormalState) ends in a respawn; with the bike broken the fall is critical
    /// (BikeFallCritialState), after which the rider carries it.
    /// </summary>
    private void Progress_Crash(string crashTrigger)
    {
        curSpeed = 0f;
        isJumpReady = false;

        PlayerRaceData data = Get_PlayerData();
        if (data != null)
        {
            data.Progress_CrashDamage();
        }

        if (data != null && data.Get_HPGauge() <= 0f)
        {
            animator.SetTrigger(ANI_FALL_TO_GROUND);
        }
        else
        {
            animator.SetTrigger(crashTrigger);
        }
    }

    /// <summary>
    /// The end of the critical fall: with the bike broken the rider carries it, otherwise it
    /// respawns.
    /// </summary>
    public void Check_CarryBike()
    {
        PlayerRaceData data = Get_PlayerData();
        if (data != null && data.Get_HPGauge() <= 0f)
        {
            data.Progress_CarryBike();
        }
        else
        {
            Progress_Respawn();
        }
    }

    /// <summary>
    /// Back on the course at the last save point passed (the start before any), standing still.
    /// </summary>
    public void Progress_Respawn()
    {
        if (respawnObj != null)
        {
            transform.position = respawnObj.transform.position;
            transform.rotation = respawnObj.transform.rotation;
        }
        else
        {
            transform.position = startPosition;
            transform.rotation = startRotation;
        }

        curSpeed = 0f;
        rigid.velocity = Vector3.zero;
        isAir = false;
        isJumpReady = false;
        Clear_Skill();

        Set_BikeCollider(true);
    }

    public void Set_RespawnTransform(GameObject savePoint)
    {
        respawnObj = savePoint;
    }

    #endregion

    #region 순위 / 결승

    /// <summary>
    /// A rank marker passed: the rider's rank weight is the highest marker number passed.
    /// </summary>
    public void Set_RankWeight(int markerNumber, GameObject marker)
    {
        if (markerNumber <= rankWeight)
        {
            return;
        }

        rankWeight = markerNumber;

        if (PlayUIManager.Instance != null)
        {
            PlayUIManager.Instance.dicRaceRankWeight[playerNum] = rankWeight;
        }
    }

    private void Progress_GoalIn()
    {
        if (isGoalIn || !isRacing)
        {
            return;
        }

        isGoalIn = true;

        PlayerRaceData data = Get_PlayerData();
        if (data == null)
        {
            return;
        }

        data.Progress_GoalIn();

        animator.SetTrigger(data.Check_Winner() ? ANI_WIN : ANI_GOAL_IN);

        if (effectController != null)
        {
            effectController.Set_PlayerEffectActive(false);
        }
    }

    #endregion

    private PlayerUI Get_PlayerUI()
    {
        if (PlayUIManager.Instance == null)
        {
            return null;
        }
        return PlayUIManager.Instance.Get_PlayerUI((int)playerNum - 1);
    }

    // 목표 속도로 한 프레임만큼 다가감
    private static float Move_Towards(float current, float target, float maxDelta)
    {
        if (current < target) return Mathf.Min(current + maxDelta, target);
        return Mathf.Max(current - maxDelta, target);
    }
}
