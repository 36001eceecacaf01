using System.Collections.Generic;
using UnityEngine;

namespace RGSK
{
    /// <summary>
    /// An AI rider of the race, set up from its AI table row (Data/AIData): its race stats come from
    /// the row's stat indexes, its tricks from the row's skill slots, drawn by their rates at each
    /// jump. It rides on its own from GO!; its trick fails when it lands while the trick still plays
    /// (the animator's AISkill01State) and succeeds when it lands after (AIJumpEndState), which adds
    /// booster gauge (AISkillSuccess). It boosts once the gauge is full.
    /// As for the player's rider, the course's colliders report the ground ("Ground": landing;
    /// leaving it: a jump) and the finish line ("Goal") through trigger messages, and its sensors
    /// the rank markers and save points.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    [RequireComponent(typeof(Rigidbody))]
    public class OpponentControl : MonoBehaviour, IRespawn
    {
        // 애니메이터 파라미터
        private const string ANI_RACE_START = "RaceStartTrigger";
        private const string ANI_JUMP = "JumpTrigger";
        private const string ANI_JUMP_END = "JumpEndTrigger";
        private const string ANI_SKILL_SUCCESS = "SkillSuccessTrigger";
        private const string ANI_FALL_TO_GROUND = "FallToGroundTrigger";
        private const string ANI_BOOSTER_START = "BoosterStartTrigger";
        private const string ANI_GOAL_IN = "GoalInTrigger";
        private const string ANI_WIN = "WinTrigger";
        private const string ANI_LOSE = "LoseTrigger";
        private const string ANI_SPEED = "Speed";

        // 제로백 기준 속도 (km/h)
        private const float ZERO_TO_HUNDRED_SPEED = 100f;
        // 부스터 중 최고 속도 배율
        private const float BOOST_SPEED_RATE = 1.3f;
        // 게이지가 가득 차면 부스터
        private const float BOOST_USE_GAUGE = 100f;
        // 스킬 확률의 합 기준
        private const int SKILL_RATE_TOTAL = 100;

        public Animator animator;

        // 이번 점프의 스킬 (점프 시작 State 가 정함)
        public SteveSkill curSkill = SteveSkill.SKILL_NONE;

        [Header("바퀴 충돌체")]
        [SerializeField] private Collider[] wheelColliders;

        private Rigidbody rigid;

        private AIData aiData;
        private InGameStatData ingameStat = new InGameStatData();
        private BoostManager boostManager = new BoostManager();
        private PlayerNum aiPlayerNum = PlayerNum.Player_Num_None;

        private bool isRacing = false;
        private bool isGoalIn = false;
        private bool isGround = true;
        private bool isWheelColliderActive = true;
        private bool isWinner = false;
        private ResultRank resultRank = ResultRank.Rank_Playing;
        private long resultTime = 0;
        private float curSpeed = 0f;

        private Transform respawnTransform;
        private Vector3 startPosition;
        private Quaternion startRotation = Quaternion.identity;
        private int rankWeight = 0;

        #region 라이프 사이클

        void Awake()
        {
            animator = GetComponent<Animator>();
            rigid = GetComponent<Rigidbody>();
        }

        void Update()
        {
            if (!isRacing)
            {
                return;
            }

            float deltaTime = Time.deltaTime;

            boostManager.Progress_Booster(false);
            if (!boostManager.Check_IsBoost())
            {
                boostManager.Set_AddBoosterEnergy(ingameStat.powerCharge * deltaTime);

                if (isGround && boostManager.Get_BoosterEnergy() >= BOOST_USE_GAUGE)
                {
                    boostManager.Progress_UseBoost();
                    if (boostManager.Check_IsBoost())
                    {
                        animator.SetTrigger(ANI_BOOSTER_START);
                    }
                }
            }

            if (isGround)
            {
                float topSpeed = ingameStat.bikeTopSpeed * (boostManager.Check_IsBoost() ? BOOST_SPEED_RATE : 1f);
                float zeroToHundred = ingameStat.ZTH > 0f ? ingameStat.ZTH : 1f;
                curSpeed = Move_Towards(curSpeed, topSpeed, ZERO_TO_HUNDRED_SPEED / zeroToHundred * deltaTime);
            }

            // 물리 엔진이 이 속도로 움직임
            Vector3 velocity = transform.forward * (curSpeed / 3.6f);
            velocity.y = rigid.velocity.y;
            rigid.velocity = velocity;

            animator.SetFloat(ANI_SPEED, curSpeed);
        }

        private void OnTriggerEnter(Collider other)
        {
            if (other.CompareTag(RiderControll.TAG_GROUND))
            {
                Progress_Landing();
            }
            else if (other.CompareTag(RiderControll.TAG_GOAL))
            {
                Progress_FinishLine();
            }
        }

        private void OnTriggerExit(Collider other)
        {
            if (other.CompareTag(RiderControll.TAG_GROUND))
            {
                Progress_Jump(SKILL_HEIGHT.MIDDLE);
            }
        }

        #endregion

        #region 초기화 / 정보

        public void Set_AIPlayerNum(PlayerNum num)
        {
            aiPlayerNum = num;
        }

        public PlayerNum Get_AIPlayerNum()
        {
            return aiPlayerNum;
        }

        /// <summary>
        /// The AI's row: its race stats from the row's stat indexes (the in-game stat table), its
        /// tricks, and its place on the start line.
        /// </summary>
        public void Init_AiData(AIData data, Transform startTransform)
        {
            aiData = data;

            TableManager tableManager = TableManager.GetInstance();
            ingameStat = new InGameStatData();
            ingameStat.bikeTopSpeed = Get_StatData(tableManager, data.iSpeedIdx).bikeTopSpeed;
            ingameStat.ZTH = Get_StatData(tableManager, data.iZToHIdx).ZTH;
            ingameStat.runTopSpeed = Get_StatData(tableManager, data.runSpeedIndex).runTopSpeed;
            ingameStat.jumpPower = Get_StatData(tableManager, data.jumpIndex).jumpPower;
            ingameStat.maxPower = Get_StatData(tableManager, data.maxBoosterIndex).maxPower;
            ingameStat.powerCharge = Get_StatData(tableManager, data.boosterChargeIndex).powerCharge;

            if (startTransform != null)
            {
                transform.position = startTransform.position;
                transform.rotation = startTransform.rotation;
            }
            startPosition = transform.position;
            startRotation = transform.rotation;
        }

        private static InGameStatData Get_StatData(TableManager tableManager, int index)
        {
            InGameStatData data = tableManager.GetLvInGameStatData(index);
            return data ?? new InGameStatData();
        }

        public AIData Get_AIData()
        {
            return aiData;
        }

        #endregion

        #region 주행

        public void Progress_StartRacing()
        {
            isRacing = true;
            animator.SetTrigger(ANI_RACE_START);
        }

        public bool Check_Ground()
        {
            return isGround;
        }

        public void Set_ActiveWheelColliders(bool check)
        {
            isWheelColliderActive = check;

            for (int i = 0; i < wheelColliders.Length; i++)
            {
                if (wheelColliders[i] != null)
                {
                    wheelColliders[i].enabled = check;
                }
            }
        }

        public bool Check_WheelColliderActive()
        {
            return isWheelColliderActive;
        }

        public void Progress_AddBoostGage(float energy)
        {
            boostManager.Set_AddBoosterEnergy(energy);
        }

        #endregion

        #region 점프 / 스킬

        /// <summary>
        /// Off a ramp: the AI draws this jump's trick from its slots for the jump's height by their
        /// rates (the rest of 100 is no trick) and starts it; its jump-start state records it.
        /// </summary>
        private void Progress_Jump(SKILL_HEIGHT height)
        {
            if (!isRacing || !isGround)
            {
                return;
            }

            isGround = false;
            curSkill = SteveSkill.SKILL_NONE;

            AISkillInfo skillInfo = Get_RandomSkill(height);
            if (skillInfo != null && skillInfo.iSkillID > (int)SteveSkill.SKILL_NONE)
            {
                animator.SetTrigger(string.Format("AiSkill{0:00}Trigger", skillInfo.iSkillID - (int)SteveSkill.SKILL_NONE));
            }
            else
            {
                animator.SetTrigger(ANI_JUMP);
            }
        }

        private AISkillInfo Get_RandomSkill(SKILL_HEIGHT height)
        {
            if (aiData == null)
            {
                return null;
            }

            Dictionary<int, AISkillInfo> skillInfoDic;
            switch (height)
            {
                case SKILL_HEIGHT.HIGH: skillInfoDic = aiData.highSkillInfoDic; break;
                case SKILL_HEIGHT.LOW: skillInfoDic = aiData.lowSkillInfoDic; break;
                default: skillInfoDic = aiData.middleSkillInfoDic; break;
            }

            int random = Random.Range(0, SKILL_RATE_TOTAL);
            int rateSum = 0;
            foreach (KeyValuePair<int, AISkillInfo> pair in skillInfoDic)
            {
                rateSum += pair.Value.iSkillRate;
                if (random < rateSum)
                {
                    return pair.Value;
                }
            }
            return null;
        }

        private void Progress_Landing()
        {
            if (isGround)
            {
                return;
            }

            isGround = true;
            animator.SetTrigger(ANI_JUMP_END);
        }

        /// <summary>
        /// Landed after the trick played out (AIJumpEndState): the trick succeeded.
        /// </summary>
        public void Progress_SkillSuccess()
        {
            animator.SetTrigger(ANI_SKILL_SUCCESS);
        }

        /// <summary>
        /// Landed while the trick still played (AISkill01State): the AI falls and stops.
        /// </summary>
        public void Progress_FailSkill()
        {
            curSkill = SteveSkill.SKILL_NONE;
            curSpeed = 0f;
            animator.SetTrigger(ANI_FALL_TO_GROUND);
        }

        #endregion

        #region 리스폰 / 순위 / 결승

        public void Set_RespawnTransform(Transform savePoint)
        {
            respawnTransform = savePoint;
        }

        public void Progress_Respawn()
        {
            if (respawnTransform != null)
            {
                transform.position = respawnTransform.position;
                transform.rotation = respawnTransform.rotation;
            }
            else
            {
                transform.position = startPosition;
                transform.rotation = startRotation;
            }

            curSpeed = 0f;
            rigid.velocity = Vector3.zero;
            isGround = true;
            curSkill = SteveSkill.SKILL_NONE;
            Set_ActiveWheelColliders(true);
        }

        public void Set_RankWeight(int markerNumber, GameObject marker)
        {
            if (markerNumber <= rankWeight)
            {
                return;
            }

            rankWeight = markerNumber;

            if (PlayUIManager.Instance != null)
            {
                PlayUIManager.Instance.dicRaceRankWeight[aiPlayerNum] = rankWeight;
            }
        }

        // 결승선 통과: 도착 순서로 순위를 받고 레이스를 마침
        private void Progress_FinishLine()
        {
            if (isGoalIn || !isRacing)
            {
                return;
            }

            DownHillRider.Instance.AIGoalIn(aiPlayerNum);
            Progress_GoalIn();
        }

        /// <summary>
        /// The race is over for the AI (crossed the line, or retired when the time ran out): it stops
        /// with its time.
        /// </summary>
        public void Progress_GoalIn()
        {
            if (isGoalIn)
            {
                return;
            }

            isGoalIn = true;
            isRacing = false;
            resultTime = DownHillRider.Instance.CallGetResultTime();

            animator.SetTrigger(isWinner ? ANI_WIN : ANI_GOAL_IN);
        }

        public bool Check_IsGoalIn()
        {
            return isGoalIn;
        }

        /// <summary>
        /// Retired when the time ran out: the AI lost.
        /// </summary>
        public void Progress_Lose()
        {
            if (resultRank == ResultRank.Rank_Playing)
            {
                resultRank = ResultRank.Rank_Retire;
            }

            animator.SetTrigger(ANI_LOSE);
        }

        public void Set_Winnder(bool check)
        {
            isWinner = check;
        }

        public void Set_ResultRank(ResultRank rank)
        {
            resultRank = rank;
        }

        public ResultRank Get_ResultRank()
        {
            return resultRank;
        }

        public long Get_ResultTime()
        {
            return resultTime;
        }

        #endregion

        // 목표 속도로 한 프레임만큼 다가감
        private static float Move_Towards(float current, float target, float maxDelta)
        {
            if (current < target) return Mathf.Min(current + maxDelta, target);
            return Mathf.Max(current - maxDelta, target);
        }
    }
}
