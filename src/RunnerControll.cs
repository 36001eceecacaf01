using UnityEngine;

/// <summary>
/// The player on foot, carrying the broken bike (RideMode.CarryBike): it waits hidden from the
/// start and takes over where the bike fell. The HUD's buttons turn it, slow it, make it jump and
/// speed it up for a moment; it runs at the race stats' run speed. Like the rider, it is told about
/// the finish line by the "Goal" collider's trigger, about rank markers and save points by its
/// sensors.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class RunnerControll : MonoBehaviour, IRespawn
{
    // 달리기 가속 (km/h / 초)
    private const float RUN_ACCELERATION = 20f;
    // 브레이크 감속 (km/h / 초)
    private const float RUN_DECELERATION = 30f;
    // 방향 전환 (도 / 초)
    private const float TURN_ANGLE_SPEED = 90f;
    // 부스트 한 번: 이 시간 동안 이 배율
    private const float BOOST_TIME = 1f;
    private const float BOOST_SPEED_RATE = 1.5f;

    [Header("마지막 세이브 포인트")]
    public GameObject respawnObj;

    [Header("달리기 사운드")]
    public AudioSource runnerSound;

    private DownHillRider downHillRider;
    private PlayerNum playerNum = PlayerNum.Player_Num_None;
    private InGameStatData ingameStat = new InGameStatData();

    private Rigidbody rigid;
    private RunnerAni runnerAni;

    private bool isRunning = false;
    private bool isGoalIn = false;
    private float turn = 0f;
    private float brake = 0f;
    private float boostTime = 0f;
    private float curSpeed = 0f;
    private int rankWeight = 0;

    void Awake()
    {
        rigid = GetComponent<Rigidbody>();
        runnerAni = GetComponentInChildren<RunnerAni>();
    }

    void Update()
    {
        if (!isRunning)
        {
            return;
        }

        float deltaTime = Time.deltaTime;

        if (boostTime > 0f)
        {
            boostTime -= deltaTime;
        }

        float topSpeed = ingameStat.runTopSpeed * (boostTime > 0f ? BOOST_SPEED_RATE : 1f);
        if (brake < 0f)
        {
            curSpeed = Move_Towards(curSpeed, 0f, RUN_DECELERATION * deltaTime);
        }
        else
        {
            curSpeed = Move_Towards(curSpeed, topSpeed, RUN_ACCELERATION * deltaTime);
        }

        transform.Rotate(0f, turn * TURN_ANGLE_SPEED * deltaTime, 0f);

        Vector3 velocity = transform.forward * (curSpeed / 3.6f);
        velocity.y = rigid.velocity.y;
        rigid.velocity = velocity;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(RiderControll.TAG_GOAL))
        {
            Progress_GoalIn();
        }
    }

    /// <summary>
    /// The runner of a player; it stays hidden until the bike is broken.
    /// </summary>
    public void Init_Player(DownHillRider rider, PlayerNum num, int charID)
    {
        downHillRider = rider;
        playerNum = num;

        gameObject.SetActive(false);
    }

    public void Init_InGameStat(InGameStatData stat)
    {
        if (stat != null)
        {
            ingameStat = stat;
        }
    }

    /// <summary>
    /// Takes over from the rider where the bike fell, carrying it.
    /// </summary>
    public void Progress_StartRun(Transform from)
    {
        transform.position = from.position;
        transform.rotation = Quaternion.Euler(0f, from.eulerAngles.y, 0f);

        gameObject.SetActive(true);
        isRunning = true;
        curSpeed = 0f;

        Change_Ani(RunnerAni.ANI_RUNKIM_RUN);
    }

    public void Progress_RaceEnd()
    {
        isRunning = false;
        turn = 0f;
        brake = 0f;
    }

    #region 입력

    // -1 왼쪽, 1 오른쪽, 0 직진
    public void RunnerTurn(float value)
    {
        turn = Mathf.Clamp(value, -1f, 1f);

        if (turn < 0f) Change_Ani(RunnerAni.ANI_RUNKIM_RUN_LEFT);
        else if (turn > 0f) Change_Ani(RunnerAni.ANI_RUNKIM_RUN_RIGHT);
        else Change_Ani(RunnerAni.ANI_RUNKIM_RUN);
    }

    // 음수면 감속
    public void RunnerBreake(float value)
    {
        brake = value;
    }

    public void RunnerJump()
    {
        if (!isRunning)
        {
            return;
        }

        Change_Ani(RunnerAni.ANI_RUNKIM_JUMP);
    }

    public void BoostUP()
    {
        if (!isRunning)
        {
            return;
        }

        boostTime = BOOST_TIME;
    }

    private void Change_Ani(int aniNumber)
    {
        if (runnerAni != null)
        {
            runnerAni.ChangeAni(aniNumber);
        }
    }

    #endregion

    #region 순위 / 리스폰 / 결승

    public void SetRankWeight(int markerNumber, GameObject marker)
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

    public void SetRespawnObj(GameObject savePoint)
    {
        respawnObj = savePoint;
    }

    public void Progress_Respawn()
    {
        if (respawnObj != null)
        {
            transform.position = respawnObj.transform.position;
            transform.rotation = respawnObj.transform.rotation;
        }

        curSpeed = 0f;
        rigid.velocity = Vector3.zero;
    }

    private void Progress_GoalIn()
    {
        if (isGoalIn || !isRunning || downHillRider == null)
        {
            return;
        }

        isGoalIn = true;

        PlayerRaceData data = downHillRider.GetPlayerData(playerNum);
        if (data != null)
        {
            data.Progress_GoalIn();
        }
    }

    #endregion

    // 목표 속도로 한 프레임만큼 다가감
    private static float Move_Towards(float current, float target, float maxDelta)
    {
        if (current < target) return Mathf.Min(current + maxDelta, target);
        return Mathf.Max(current - maxDelta, target);
    }
}
