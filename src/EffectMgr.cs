using UnityEngine;
//----------------------------------------------
public class EffectMgr : MonoBehaviour
{

//----------------------------------------------
	public enum EFFECT_TYPE
	{
		// ================= Home Scene ==================
		/// 연습 완료 (체육관)
		HOME_SCENE_COMPLETE_GYM = 0, 
		/// 연습 완료 (일반)
		HOME_SCENE_COMPLETE_HOME,
		/// 연습 완료 (마샤, 데비토)
		HOME_SCENE_COMPLETE_HOME_SYNEZA,
		/// 연습 완료 (오피스)
		HOME_SCENE_COMPLETE_OFFICE,
		/// 벤치프레스 (기본)
		HOME_SCENE_DE_BENCHPRESS_01,
		/// 벤치프레스 (10G 이벤트)
		HOME_SCENE_DE_BENCHPRESS_02,
		/// 벤치프레스 (기본)
		HOME_SCENE_MA_BENCHPRESS_01,
		/// 벤치프레스 (10G 이벤트)
		HOME_SCENE_MA_BENCHPRESS_02,
		/// 트램폴린
		HOME_SCENE_ST_TRAMPOLINE,
		/// <summary>
		/// Trampoline types differ only by character prefix (ST, DE, MA), and each has its own
		/// prefab.
		/// </summary>
		HOME_SCENE_DE_TRAMPOLINE,
		HOME_SCENE_MA_TRAMPOLINE,
		/// 마샤는 왼손 오른손 따로
		HOME_SCENE_MA_TRAMPOLINE_L,
		/// <summary>
		/// MA_TRAMPOLINE_L and MA_TRAMPOLINE_R are used alongside MA_TRAMPOLINE for the separate
		/// hand effects.
		/// </summary>
		HOME_SCENE_MA_TRAMPOLINE_R,
		/// 러닝머신 (기본)
		HOME_SCENE_ST_GYM_RUNNING_01,
		/// 러닝머신 (10G 이벤트)
		HOME_SCENE_ST_GYM_RUNNING_02,
		/// <summary>
		/// Suffix 01 is the basic effect and 02 is the 10G event variant, as with the ST entries
		/// above.
		/// </summary>
		HOME_SCENE_DE_GYM_RUNNING_01,
		HOME_SCENE_DE_GYM_RUNNING_02,
		HOME_SCENE_MA_GYM_RUNNING_01,
		HOME_SCENE_MA_GYM_RUNNING_02,
		/// 레그프레스 (기본)
		HOME_SCENE_ST_GYM_LEGPRESS_01,
		/// 레그프레스 (10G 이벤트)
		HOME_SCENE_ST_GYM_LEGPRESS_02,
		HOME_SCENE_DE_GYM_LEGPRESS_01,
		HOME_SCENE_DE_GYM_LEGPRESS_02,
		HOME_SCENE_MA_GYM_LEGPRESS_01,
		HOME_SCENE_MA_GYM_LEGPRESS_02,
		/// 자전거
		HOME_SCENE_ST_GYM_CYCLE,
		HOME_SCENE_DE_GYM_CYCLE,
		HOME_SCENE_MA_GYM_CYCLE,
		/// TV 시청
		HOME_SCENE_ST_HOME_TV_01,
		HOME_SCENE_ST_HOME_TV_02,
		/// 스티브 드론 조종
		HOME_SCENE_STEVE_DRONE,
		/// 스티브 RC카 조종
		HOME_SCENE_ST_RC_CAR,
		/// 스티브 음악감상
		HOME_SCENE_ST_MUSIC,
		/// 스티브 수면
		HOME_SCENE_ST_SLEEP,
		/// 데비토 주방용품 수리 
		HOME_SCENE_DE_KITCHEN_REPAIR,
		/// 데비토 당근자르기
		HOME_SCENE_DE_KITCHEN_CUT_01,
		HOME_SCENE_DE_KITCHEN_CUT_02,
		/// 데비토 수프끓이기
		HOME_SCENE_DE_KITCHEN_SOUP_01,
		HOME_SCENE_DE_KITCHEN_SOUP_02,
		/// 데비토 굽기
		HOME_SCENE_DE_KITCHEN_COOK,
		/// 데비토 붙이기
		HOME_SCENE_DE_KITCHEN_PLATING_01,
		HOME_SCENE_DE_KITCHEN_PLATING_02,
		/// 데비토 TV
		HOME_SCENE_DE_HOME_TV_01,
		HOME_SCENE_DE_HOME_TV_02,
		HOME_SCENE_DE_HOME_TV_03,
		/// 데비토 수면
		HOME_SCENE_DE_HOME_SLEEP,
		/// 데비토 밥
		HOME_SCENE_DE_HOME_FOOD_01,
		HOME_SCENE_DE_HOME_FOOD_02,
		/// 데비토 우크렐레
		HOME_SCENE_DE_HOME_UKULELE,
		/// 데비토 화분 치료
		HOME_SCENE_DE_HOME_SPRAY,
		/// 마샤 마사지룸
		///// 마샤 사진
		HOME_SCENE_MA_OFFICE_PHOTOGRAPHIC,
		///// 마샤 가위질
		HOME_SCENE_MA_OFFICE_SCISSORING_01,
		HOME_SCENE_MA_OFFICE_SCISSORING_02,
		///// 마샤 다림질
		HOME_SCENE_MA_OFFICE_IRON,
		///// 마샤 고양이 수면
		HOME_SCENE_MA_CAT_SLEEP,
		///// 마샤 수면
		HOME_SCENE_MA_SLEEP,
		/// 주행 출발
		HOME_SCENE_CAR_START_01,
		HOME_SCENE_CAR_START_02,
		
		// ================= Play Scene ================== 
		///// 스티브
		/// 보통 속도 주행 시 진행방향 우측으로 쏟아지는 빛
		PLAYSCENE_RIDE_NORMAL_SPEED,
		/// 보통 속도 주행 시 진행방향 좌측으로 쏟아지는 빛
		PLAYSCENE_RIDE_NORMAL_SPEED_S,
		/// 고속 주행 시 진행방향 우측으로 쏟아지는 빛
		PLAYSCENE_RIDE_HIGH_SPEED,
		/// 고속 주행 시 진행방향 좌측으로 쏟아지는 빛
		PLAYSCENE_RIDE_HIGH_SPEED_S,
		/// 점프 출발 먼지 01
		PLAYSCENE_RIDE_JUMP_START_FLATLAND_01,
		/// 점프 출발 먼지 02
		PLAYSCENE_RIDE_JUMP_START_FLATLAND_02,
		/// 점프 착지 먼지
		PLAYSCENE_RIDE_JUMP_END,
		/// 노말 모드 점프 출발 우측 빛
		PLAYSCENE_RIDE_JUMP_START_NORMAL_01,
		/// 노말 모드 점프 출발 좌측 빛
		PLAYSCENE_RIDE_JUMP_START_NORMAL_02,
		/// 하이 모드 점프 출발 우측 빛
		PLAYSCENE_RIDE_JUMP_START_HIGH_01,
		/// 하이 모드 점프 출발 좌측 빛
		PLAYSCENE_RIDE_JUMP_START_HIGH_02,
		/// 스턴시 별
		PLAYSCENE_RIDE_STUN,	
		/// 급정지 할 때 나오는 연기
		PLAYSCENE_RIDE_BRAKE_HIGH,
		/// 속도 업 아이템 획득 시 나오는 효과
		PLAYSCENE_BOOSTER,
		/// 속도 업 아이템 획득 시 지속되는 속도 업 꼬리
		PLAYSCENE_BOOSTER_TAIL,
		/// 드리프트 시 데미지간 남느 빛
		PLAYSCENE_DRIFT_LEFT_LOWSPEED_01,
		/// <summary>
		/// The drift entries differ by side, speed band and variant. Each one needs its own branch
		/// in GetEffectPath.
		/// </summary>
		PLAYSCENE_DRIFT_LEFT_LOWSPEED_02,
		PLAYSCENE_DRIFT_RIGHT_LOWSPEED_01,
		PLAYSCENE_DRIFT_RIGHT_LOWSPEED_02,
		PLAYSCENE_DRIFT_LEFT_HIGHSPEED_01,
		PLAYSCENE_DRIFT_LEFT_HIGHSPEED_02,
		PLAYSCENE_DRIFT_RIGHT_HIGHSPEED_01,
		PLAYSCENE_DRIFT_RIGHT_HIGHSPEED_02,
		/// 2.12 공중 스킬 효과
		PLAYSCENE_RIDE_SKILL_02,
		/// 테스트
		PLAYSCENE_RIDE_SKILL_05,
		/// <summary>
		/// Only the first entry is pinned to 0 and every later value is its position in the list.
		/// Inserting or removing an entry renumbers everything after it, so any stored integer form
		/// of these values would then point at a different effect.
		/// </summary>
		PLAYSCENE_RIDE_SKILL_05_01,
		PLAYSCENE_RIDE_SKILL_01,
		PLAYSCENE_RIDE_SKILL_01_01,
		PLAYSCENE_RIDE_SKILL_04,
		PLAYSCENE_RIDE_SKILL_04_L,
		PLAYSCENE_RIDE_SKILL_04_R,
		PLAYSCENE_RIDE_SKILL_03,
		PLAYSCENE_RIDE_SKILL_03_L,
		PLAYSCENE_RIDE_SKILL_03_R,
		PLAYSCENE_RIDE_SKILL_06,
		PLAYSCENE_RIDE_SKILL_06_L,
		PLAYSCENE_RIDE_SKILL_06_R,
		PLAYSCENE_RIDE_SKILL_07_C01,
		PLAYSCENE_RIDE_SKILL_07_C02,
		PLAYSCENE_RIDE_SKILL_07_L,
		PLAYSCENE_RIDE_SKILL_07_R,
		PLAYSCENE_RIDE_SKILL_08_C01,
		PLAYSCENE_RIDE_SKILL_08_C02,
		PLAYSCENE_RIDE_SKILL_08_L,
		PLAYSCENE_RIDE_SKILL_08_R,
		PLAYSCENE_RIDE_SKILL_09_C01,
		PLAYSCENE_RIDE_SKILL_09_C02,
		PLAYSCENE_RIDE_SKILL_09_L,
		PLAYSCENE_RIDE_SKILL_09_R,
		PLAYSCENE_RIDE_SKILL_10_C01,
		PLAYSCENE_RIDE_SKILL_10_C02,
		PLAYSCENE_RIDE_SKILL_10_C03,
		PLAYSCENE_RIDE_SKILL_10_L,
		PLAYSCENE_RIDE_SKILL_10_R,
		/// 우측 멧돼지 충돌 시
		PLAYSCENE_RIDE_CRASH_R_01,
		PLAYSCENE_RIDE_CRASH_R_02,
		/// 좌측 대형 트럭 충돌 시
		PLAYSCENE_RIDE_CRASH_L_01,
		PLAYSCENE_RIDE_CRASH_L_02,
		PLAYSCENE_RIDE_HIT_WALL_01,
		PLAYSCENE_RIDE_HIT_WALL_02,
		/// 부활 시 별
		PLAYSCENE_RIDE_RESPAWN,
		/// 파트 이펙트
		PLAYSCENE_RIDE_CRITICAL_BIKE_SMOKE,

		/// 트래픽카운트
		PLAYSCENE_TRAFFIC_COUNT_01,
		PLAYSCENE_TRAFFIC_COUNT_02,
		PLAYSCENE_TRAFFIC_COUNT_03,
		PLAYSCENE_TRAFFIC_COUNT_GO,
		/// 스타트 불꽃
		PLAYSCENE_START_SPARK,
		///// 스크린 터치
		SCREEN_TOUCH,
		/// ================= Play Scene ==================

		PLAYSCENE_RUN
	}
//----------------------------------------------	
	static EffectMgr instance = null;	// 자기 자신
	
	/// <summary>
	/// This is a lazily created singleton. The first call builds a GameObject named "EffectMgr" and
	/// attaches this component to it.
	/// </summary>
	public static EffectMgr GetInstance()
	{
		// Unity's overloaded null check is also true once the manager's GameObject has been
		// destroyed, for example by a scene load. The next call then builds a fresh manager.
		if (instance == null)
		{
			GameObject obj = new GameObject("EffectMgr");
			instance = obj.AddComponent<EffectMgr>();
		}
		// Every caller shares this one instance, and it is stored in a static field.
		return instance;
	}

//----------------------------------------------		
	/// <summary>
	/// 이펙트 호출
	/// </summary>
	/// <param name="effectType">타입</param>
	/// <param name="parentObj">부모</param>
	/// <param name="deltaPos">오프셋</param>
	/// <returns>생성된 게임 오브젝트</returns>
	public EffectObj FireEffectByDeadTime(EFFECT_TYPE effectType, GameObject parentObj, int playTime, Vector3 deltaPos)
	{
		// 타입에 따른 리소스 경로	
		string path = GetEffectPath(effectType);
		
		// 경로가 아니면 널
		if ( path == string.Empty)
		{
			// An effect type with no mapped path yields null and spawns nothing, so callers must
			// check the result for null.
			return null;
		}
		// The path is relative to a Resources folder, so "effect/prefab/FX_booster01" loads
		// Resources/effect/prefab/FX_booster01 with no file extension. The prefab is loaded again
		// on every call.
		GameObject prefab = Resources.Load(path) as GameObject;
		// 리소스 생성
		GameObject effectGo = Object.Instantiate(prefab);
		// EffectObj is added at run time, so it is not expected to be on the prefab already. The
		// caller receives this component, not the raw GameObject.
		EffectObj effectObj = effectGo.AddComponent<EffectObj>();

		// 부모 체크
		if(parentObj != null)
		{
			// Assigning transform.parent keeps the world pose, so the local offset, scale and
			// rotation below are applied afterwards to place the effect relative to the parent.
			// Reversing this order would leave the offset in world space.
			effectObj.transform.parent = parentObj.transform;
		}
		// 오프셋, 로테이션, 스케일 조정
		effectObj.transform.localPosition = deltaPos;
		// The prefab's own scale and rotation are always discarded. An effect that needs a
		// non-unit scale or a turned pose must get it from its children or be set by the caller
		// after this returns.
		effectObj.transform.localScale = Vector3.one;
		effectObj.transform.localRotation = Quaternion.identity;
		
		// 죽는시간 셋팅
		effectObj.SetDeadTime(playTime);

		return effectObj;
	}
	
	/// <summary>
	/// 이펙트 호출
	/// </summary>
	/// <param name="effectType">타입</param>
	/// <param name="parentObj">부모</param>
	/// <param name="deltaPos">오프셋</param>
	/// <returns>생성된 게임 오브젝트</returns>
	public EffectObj FireEffect(EFFECT_TYPE effectType, GameObject parentObj, Vector3 deltaPos)
	{
		// 타입에 따른 리소스 경로	
		string path = GetEffectPath(effectType);
		
		// 경로가 아니면 널
		if ( path == string.Empty)
		{
			return null;
		}

		// Unlike FireEffectByDeadTime, a parent is required here, and a null parent returns null
		// before anything is loaded.
		if(parentObj == null)
		{
			return null;
		}
		
		GameObject prefab = Resources.Load(path) as GameObject;
		
		GameObject effectGo = Object.Instantiate(prefab);
		EffectObj effectObj = effectGo.AddComponent<EffectObj>();

		effectObj.transform.parent = parentObj.transform;

		// 오프셋, 로테이션, 스케일 조정
		effectObj.transform.localPosition = deltaPos;
		effectObj.transform.localScale = Vector3.one;
		effectObj.transform.localRotation = Quaternion.identity;
		
		// No dead time is set, so the caller owns this effect's lifetime and must remove it.
		return effectObj;
	}
	
	/// <summary>
	/// 이펙트 타입에 맞는 경로 돌려주기
	/// </summary>
	/// <param name="effectType">타입</param>
	/// <returns>타임에 대한 경로</returns>
	public string GetEffectPath(EFFECT_TYPE effectType)
	{
		// 베이스 경로
		string retVal = "effect/prefab/";
		
		/*
		*  ================= Home Scene ==================
		*/
		// 연습 완료
		if(effectType == EFFECT_TYPE.HOME_SCENE_COMPLETE_GYM)
		{
			// Each branch appends a prefab name to the base folder. For example,
			// HOME_SCENE_COMPLETE_GYM gives "effect/prefab/FX_rest_at_home02".
			retVal += "FX_rest_at_home02";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_COMPLETE_HOME)
		{
			retVal += "FX_action_card01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_COMPLETE_HOME_SYNEZA)
		{
			// This is the same prefab name as HOME_SCENE_COMPLETE_HOME with a "_De" suffix added.
			retVal += "FX_action_card01_De";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_COMPLETE_OFFICE)
		{
			retVal += "FX_gold_at_home01";
		}
		// 벤치프레스
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_BENCHPRESS_01)
		{
			retVal += "FX_de_gym_benchpress_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_BENCHPRESS_02)
		{
			retVal += "FX_de_gym_benchpress_02";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_BENCHPRESS_01)
		{
			retVal += "FX_ma_gym_benchpress_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_BENCHPRESS_02)
		{
			retVal += "FX_ma_gym_benchpress_02";
		}
		//트램폴린
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_TRAMPOLINE)
		{
			retVal += "FX_st_gym_trampolin_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_TRAMPOLINE)
		{
			retVal += "FX_de_gym_trampolin_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_TRAMPOLINE)
		{
			retVal += "FX_ma_gym_trampolin_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_TRAMPOLINE_L)
		{
			// The left and right hand effects are separate prefabs, so both types are fired to
			// cover both hands.
			retVal += "FX_ma_gym_trampolin_L_02";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_TRAMPOLINE_R)
		{
			retVal += "FX_ma_gym_trampolin_R_02";
		}
		//러닝머신
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_GYM_RUNNING_01)
		{
			retVal += "FX_st_gym_running_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_GYM_RUNNING_02)
		{
			retVal += "FX_st_gym_running_02";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_GYM_RUNNING_01)
		{
			retVal += "FX_de_gym_running_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_GYM_RUNNING_02)
		{
			retVal += "FX_de_gym_running_02";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_GYM_RUNNING_01)
		{
			retVal += "FX_ma_gym_running_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_GYM_RUNNING_02)
		{
			retVal += "FX_ma_gym_running_02";
		}
		//레그프레스
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_GYM_LEGPRESS_01)
		{
			retVal += "FX_st_gym_legpress_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_GYM_LEGPRESS_02)
		{
			retVal += "FX_st_gym_legpress_02";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_GYM_LEGPRESS_01)
		{
			retVal += "FX_de_gym_legpress_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_GYM_LEGPRESS_02)
		{
			retVal += "FX_de_gym_legpress_02";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_GYM_LEGPRESS_01)
		{
			retVal += "FX_ma_gym_legpress_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_GYM_LEGPRESS_02)
		{
			retVal += "FX_ma_gym_legpress_02";
		}
		// 자전거
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_GYM_CYCLE)
		{
			retVal += "FX_st_gym_cycle_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_GYM_CYCLE)
		{
			retVal += "FX_de_gym_cycle_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_GYM_CYCLE)
		{
			retVal += "FX_ma_gym_cycle_01";
		}
		// TV 시청
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_HOME_TV_01)
		{
			retVal += "FX_st_home_tv_01";
		}	
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_HOME_TV_02)
		{
			retVal += "FX_st_home_tv_02";
		}	
		// 드론
		else if(effectType == EFFECT_TYPE.HOME_SCENE_STEVE_DRONE)
		{
			retVal += "FX_drone_at_home_01";
		}
		// RC카
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_RC_CAR)
		{
			retVal += "FX_st_home_rc_01";
		}
		// 음악
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_MUSIC)
		{
			retVal += "FX_st_home_music_01";
		}
		// 수면
		else if(effectType == EFFECT_TYPE.HOME_SCENE_ST_SLEEP)
		{
			retVal += "FX_st_home_sleep_01";
		}
		// 주방용품 수리 
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_REPAIR)
		{
			retVal += "FX_de_kitchen_repair_01";
		}
		// 당근 자르기
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_CUT_01)
		{
			retVal += "FX_de_kitchen_cut_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_CUT_02)
		{
			retVal += "FX_de_kitchen_cut_02";
		}
		// 수프 끓이기
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_SOUP_01)
		{
			retVal += "FX_de_kitchen_soup_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_SOUP_02)
		{
			retVal += "FX_de_kitchen_soup_02";
		}
		// 굽기
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_COOK)
		{
			retVal += "FX_de_kitchen_cook_01";
		}
		// 붙이기
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_PLATING_01)
		{
			retVal += "FX_de_kitchen_plating_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_PLATING_02)
		{
			retVal += "FX_de_kitchen_plating_02";
		}
		// TV
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_HOME_TV_01)
		{
			retVal += "FX_de_home_tv_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_HOME_TV_02)
		{
			retVal += "FX_de_home_tv_02";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_HOME_TV_03)
		{
			retVal += "FX_de_home_tv_03";
		}
		// 수면
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_HOME_SLEEP)
		{
			retVal += "FX_de_home_sleep_01";
		}
		// 밥
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_HOME_FOOD_01)
		{
			retVal += "FX_de_home_food_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_HOME_FOOD_02)
		{
			retVal += "FX_de_home_food_02";
		}
		// 우쿨렐레
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_HOME_UKULELE)
		{
			retVal += "FX_de_home_ukulele_01";
		}
		// 화분 치료
		else if(effectType == EFFECT_TYPE.HOME_SCENE_DE_HOME_SPRAY)
		{
			retVal += "FX_de_home_spray_01";
		}
		// 마샤 사진
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_OFFICE_PHOTOGRAPHIC)
		{
			retVal += "FX_ma_office_photographic_01";
		}
		// 가위질
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_OFFICE_SCISSORING_01)
		{
			retVal += "FX_ma_office_scissoring_01";
		}
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_OFFICE_SCISSORING_02)
		{
			retVal += "FX_ma_office_scissoring_02";
		}
		// 다림질
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_OFFICE_IRON)
		{
			retVal += "FX_ma_office_iron_01";
		}
		// 고양이 수면
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_CAT_SLEEP)
		{
			retVal += "FX_ma_home_catsleep_01";
		}
		// 마샤 수면
		else if(effectType == EFFECT_TYPE.HOME_SCENE_MA_SLEEP)
		{
			retVal += "FX_ma_home_sleep_01";
		}
		// 스티브 주행 출발 불나는 이펙트
		else if(effectType == EFFECT_TYPE.HOME_SCENE_CAR_START_01)
		{
			// Both start effects load from the FX_st_street_car_starting family, numbered 01 and
			// 02.
			retVal += "FX_st_street_car_starting_01";
		}
		// 데비토 주행 출발 연기 나는 이펙트
		else if(effectType == EFFECT_TYPE.HOME_SCENE_CAR_START_02)
		{
			retVal += "FX_st_street_car_starting_02";
		}
		
		/*
		 *  ================= Play Scene ==================
		 */
		/// 점프 출발 먼지 01
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_JUMP_START_FLATLAND_01)
		{
			// Play Scene mappings are checked in this chain after all Home Scene ones. Because
			// each enum value matches only one branch, the order of the branches does not change
			// the result.
			retVal += "FX_jump_flatland01";
		}
		/// 점프 출발 먼지 02
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_JUMP_START_FLATLAND_02)
		{
			retVal += "FX_jump_flatland02";
		}
		/// 노말 모드 점프 출발 우측 빛
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_JUMP_START_NORMAL_01)
		{
			retVal += "FX_jump_normal01";
		}
		/// 노말 모드 점프 출발 좌측 빛
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_JUMP_START_NORMAL_02)
		{
			retVal += "FX_jump_normal02";
		}
		/// 하이 모드 점프 출발 우측 빛
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_JUMP_START_HIGH_01)
		{
			retVal += "FX_jump_high01";
		}
		/// 하이 모드 점프 출발 좌측 빛
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_JUMP_START_HIGH_02)
		{
			retVal += "FX_jump_high02";
		}
		/// 점프 착지 먼지
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_JUMP_END)
		{
			retVal += "FX_jump_end01";
		}
		/// 고속 주행 시
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_HIGH_SPEED)
		{
			// Both high speed types map here, with _S taking the 02 prefab.
			retVal += "FX_highspeed_ride_01";
		}
		/// 고속 주행 시
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_HIGH_SPEED_S)
		{
			retVal += "FX_highspeed_ride_02";
		}
		/// 급정지 할 때 나오는 연기
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_BRAKE_HIGH)
		{
			retVal += "FX_brake_highspeed02";
		}
		/// 스턴시 별
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_STUN)
		{
			retVal += "FX_stun_star01";
		}
		/// 속도 업 아이템 획득 시 나오는 효과
		else if(effectType == EFFECT_TYPE.PLAYSCENE_BOOSTER)
		{
			retVal += "FX_booster01";
		}
		/// 속도 업 아이템 획득 시 지속되는 속도 업 꼬리
		else if(effectType == EFFECT_TYPE.PLAYSCENE_BOOSTER_TAIL)
		{
			retVal += "FX_booster02";
		}
		/// 드리프트 시 데미지간 남느 빛
		else if(effectType == EFFECT_TYPE.PLAYSCENE_DRIFT_LEFT_LOWSPEED_01)
		{
			// Drift prefabs are chosen by side (L or R), speed band and variant 01 or 02, giving
			// eight paths in all.
			retVal += "FX_drift_L_lowspeed01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_DRIFT_LEFT_LOWSPEED_02)
		{
			retVal += "FX_drift_L_lowspeed02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_DRIFT_RIGHT_LOWSPEED_01)
		{
			retVal += "FX_drift_R_lowspeed01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_DRIFT_RIGHT_LOWSPEED_02)
		{
			retVal += "FX_drift_R_lowspeed02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_DRIFT_LEFT_HIGHSPEED_01)
		{
			retVal += "FX_drift_L_highspeed01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_DRIFT_LEFT_HIGHSPEED_02)
		{
			retVal += "FX_drift_L_highspeed02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_DRIFT_RIGHT_HIGHSPEED_01)
		{
			retVal += "FX_drift_R_highspeed01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_DRIFT_RIGHT_HIGHSPEED_02)
		{
			retVal += "FX_drift_R_highspeed02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_02)
		{
			// The enum number in a skill type's name does not match its prefab number. SKILL_02
			// loads air skill 01, SKILL_05 loads 02, SKILL_01 loads 03, SKILL_04 loads 04 and
			// SKILL_03 loads 05.
			retVal += "FX_jump_air_skill_01";
		}
		/// 터치
		else if(effectType == EFFECT_TYPE.SCREEN_TOUCH)
		{
			retVal += "FX_screen_touch01";
		}
		/// 테스트
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_05)
		{
			retVal += "FX_jump_air_skill_02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_05_01)
		{
			retVal += "FX_jump_air_skill_02_01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_01)
		{
			retVal += "FX_jump_air_skill_03";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_01_01)
		{
			retVal += "FX_jump_air_skill_03_01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_04)
		{
			retVal += "FX_jump_air_skill_04";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_04_L)
		{
			retVal += "FX_jump_air_skill_04_L";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_04_R)
		{
			retVal += "FX_jump_air_skill_04_R";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_03)
		{
			retVal += "FX_jump_air_skill_05";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_03_L)
		{
			retVal += "FX_jump_air_skill_05_L";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_03_R)
		{
			retVal += "FX_jump_air_skill_05_R";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_06)
		{
			retVal += "FX_jump_air_skill_06";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_06_L)
		{
			retVal += "FX_jump_air_skill_06_L";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_06_R)
		{
			retVal += "FX_jump_air_skill_06_R";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_07_C01)
		{
			retVal += "FX_jump_air_skill_07_C01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_07_C02)
		{
			retVal += "FX_jump_air_skill_07_C02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_07_L)
		{
			retVal += "FX_jump_air_skill_07_L";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_07_R)
		{
			retVal += "FX_jump_air_skill_07_R";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_08_C01)
		{
			retVal += "FX_jump_air_skill_08_C01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_08_C02)
		{
		    retVal += "FX_jump_air_skill_08_C02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_08_L)
		{
		    retVal += "FX_jump_air_skill_08_L";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_08_R)
		{
		    retVal += "FX_jump_air_skill_08_R";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_09_C01)
		{
		    retVal += "FX_jump_air_skill_09_C01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_09_C02)
		{
		    retVal += "FX_jump_air_skill_09_C02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_09_L)
		{
		    retVal += "FX_jump_air_skill_09_L";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_09_R)
		{
		    retVal += "FX_jump_air_skill_09_R";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_10_C01)
		{
			retVal += "FX_jump_air_skill_10_C01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_10_C02)
		{
			retVal += "FX_jump_air_skill_10_C02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_10_C03)
		{
			retVal += "FX_jump_air_skill_10_C03";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_10_L)
		{
			retVal += "FX_jump_air_skill_10_L";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_SKILL_10_R)
		{
			retVal += "FX_jump_air_skill_10_R";
		}
		/// 좌측 대형 트럭 충돌 시
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_CRASH_L_01)
		{
			// Left crash types load the "cha_L" prefabs and right crash types load "cha_R".
			retVal += "FX_cha_L_hit01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_CRASH_L_02)
		{
			retVal += "FX_cha_L_hit02";
		}
		/// 우측 멧돼지 충돌 시
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_CRASH_R_01)
		{
			retVal += "FX_cha_R_hit01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_CRASH_R_02)
		{
			retVal += "FX_cha_R_hit02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_HIT_WALL_01)
		{
			retVal += "FX_wall_hit01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_HIT_WALL_02)
		{
			retVal += "FX_wall_hit02";
		}
		/// 부활 시 별
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_RESPAWN)
		{
			retVal += "FX_cha_respawn01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RIDE_CRITICAL_BIKE_SMOKE)
		{
			retVal += "FX_critical_001_bike_smoke";
		}
		
		/// 트래픽
		else if(effectType == EFFECT_TYPE.PLAYSCENE_TRAFFIC_COUNT_01)
		{
			// The countdown uses four separate prefabs, 03, 02, 01 and GO, each fired on its own.
			retVal += "FX_TrafficCount_01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_TRAFFIC_COUNT_02)
		{
			retVal += "FX_TrafficCount_02";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_TRAFFIC_COUNT_03)
		{
			retVal += "FX_TrafficCount_03";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_TRAFFIC_COUNT_GO)
		{
			retVal += "FX_TrafficCount_GO";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_START_SPARK)
		{
			retVal += "FX_start_spark01";
		}
		else if(effectType == EFFECT_TYPE.PLAYSCENE_RUN)
		{
			// PLAYSCENE_RUN is last in the enum but loads a prefab from the home effect family.
			retVal += "FX_move_at_home02";
		}
		///// ================== Play Scene ==================
		
		else
		{
			///// 찾을 수 없는 타입은 빈 문자열을 넘긴다.
			retVal = string.Empty;
		}
		
		//// 수행된 경로
		return retVal;
		
	}
}
