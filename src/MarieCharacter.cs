/*
 * Dresses one character for each room, walks her to activity spots, and shows or hides the scene
 * props she uses. AnimationController is the entry point. It compares the requested activity with
 * the previous one (m_IsAnim) to decide whether she needs an intermediate waypoint (m_PosSubMove),
 * and may first snap her to a start spot. AnimationSettingToMove then sets the final target
 * (m_PosMove), plays the move clip and raises IsMoving. Each frame, Update steps her toward the
 * waypoint and then the target, and on arrival calls AnimationSettingToStart, which places her,
 * swaps a scene prop for an attached animated copy, and plays the activity. The prop fields must
 * be assigned, as Init_Obj does, before any of this runs, because every path dereferences them.
 */
using UnityEngine;

/// <summary>
/// 게임의 기본 캐릭터 마리가 쓰는 클래스.
/// 부모클래스 : CharacterBase
/// </summary>
public class MarieCharacter : CharacterBase
{
    /// <summary>
    /// Scene props the character interacts with. AnimationSettingToStart hides the one an activity
    /// uses while an attached copy plays, and AnimationController or RoomTypeCharacterPart turns
    /// them back on.
    /// </summary>
    public GameObject                   objHomeChair;
    public GameObject                   objOfficeChair;
    public GameObject                   objMannequin;
    public GameObject                   objCamera;
    public GameObject                   objCat;
    public GameObject                   objGymCycle;
    public GameObject                   objGymLegPress;
    public GameObject                   objGymTrampolin;
    public GameObject                   objGymBenchPress;
    /// <summary>
    /// Unlike the props above, this one is located by a scene-wide name search in Init_Obj rather
    /// than under the parent.
    /// </summary>
    public GameObject                   catSleepEff;
    [SerializeField]
    public GameObject                   effectDummy;
    [SerializeField]
    public GameObject                   effBipHead;
    [SerializeField]
    public GameObject                   effBipHandR;
    [SerializeField]
    public GameObject                   effBipHandL;
    [SerializeField]
    public AudioSource                  walkingAudio;

    /// <summary>
    /// 의상이 필요한 오브젝트들을 init해주는 함수.
    /// 부모 함수 : CharacterBase.Init_Obj
    /// </summary>
    public override void Init_Obj()
    {
        // Transform.Find with a plain name searches only the parent's direct children. If a name
        // is missing, Find returns null and reading .gameObject throws, so every prop listed here
        // must exist under the character's parent.
        objHomeChair        = transform.parent.transform.Find("ma_home_chair_001_setup").gameObject;
        objOfficeChair      = transform.parent.transform.Find("ma_office_chair_001_setup").gameObject;
        objCat              = transform.parent.transform.Find("CatMapObj").gameObject;
        objCamera           = transform.parent.transform.Find("ma_office_camera_001_setup").gameObject;
        objMannequin        = transform.parent.transform.Find("ma_office_mannequin_001_setup").gameObject;
        // The four gym props sit one level deeper, under the st_gym_ground child, so each takes
        // two Find calls.
        objGymCycle         = transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_cycle").gameObject;
        objGymLegPress      = transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_legpress").gameObject;
        objGymTrampolin     = transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_trampolin").gameObject;
        objGymBenchPress    = transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_benchpress").gameObject;
        // GameObject.Find searches the whole scene but only sees active objects, so this is null
        // if the effect is inactive or absent when Init_Obj runs.
        catSleepEff         = GameObject.Find("FX_ma_home_catsleep_01");
    }

    /// <summary>
    /// 캐릭터가 움직일때마다 캐릭터 이동 함수를 Update 해주는 함수.
    /// 부모 함수 : CharacterBase.Update
    /// </summary>
    public override void Update()
    {
        // Nothing moves until AnimationSettingToMove raises IsMoving.
        if (false == IsMoving)
            return;

        // Movement has two phases: the waypoint chosen by AnimationController comes first, then
        // the main target. The code treats a false return from CharacterMove as arrival at the
        // given transform.
        if (m_PosSubMove != null)
        {
            if (false == CharacterMove(m_PosSubMove))
            {
                // Clearing the waypoint makes the next frame head for m_PosMove. The frame that
                // finishes the waypoint does not also advance toward the main target.
                m_PosSubMove = null;
                return;
            }
        }
        else
        {
            // 캐릭터가 다 움직였으면 동작을 해준다.
            if (false == CharacterMove(m_PosMove))
            {
                // m_IsAnim already holds the requested activity, because AnimationController
                // stores it right after starting the move. That lets arrival start the right
                // placement and clip.
                IsMoving = false;
                AnimationSettingToStart(m_IsAnim);
                return;
            }
        }

    }

    /// <summary>
    /// 캐릭터 의상 세팅 함수.
    /// 서브클래스 : MarieCharacter.RoomTypeCharacterPart
    /// </summary>
    public override void RoomTypeCharacterPart(HOME_ROOM eRoom)
    {
        // Asking for the current room does nothing, so costume parts are not stripped and
        // re-equipped needlessly.
        if (m_eRoom == eRoom)
            return;

        // The check uses the room being left. Leaving any non-street room turns the five home and
        // office props back on. The gym props are not touched here.
        if (m_eRoom != HOME_ROOM.STREET_ROOM)
        {
            objHomeChair.SetActive(true);
            objCat.SetActive(true);
            objOfficeChair.SetActive(true);
            objMannequin.SetActive(true);
            objCamera.SetActive(true);
        }

        // Attached animators and rendered parts are removed before the new outfit goes on, so
        // parts from the previous room do not stack with the new ones.
        Progress_RemoveAnimators();
        Progress_RemoveMeshRender();

        // The room is recorded before equipping, so a repeated call with the same room returns
        // early at the top.
        m_eRoom = eRoom;

        if (eRoom == HOME_ROOM.STREET_ROOM)
        {
            // The street outfit comes from a pack in ItemDB, not from individual part keys.
            Progress_CharacterWearEquip(ItemDB.dBPackMarie);
        }
        else if (eRoom == HOME_ROOM.HOME_ROOM)
        {
            // Each indoor room equips five parts, one for each of slots A, B, C, D and F. A and D
            // use the 04 variant in all three rooms. B, C and F change per room: 02 at home, 04 in
            // the gym, 03 in the office.
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_04_A_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_02_B_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_02_C_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_04_D_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_02_F_001), CHARACTER_COUSTUME_LIST.NONE);
        }
        else if ( eRoom == HOME_ROOM.GYM_ROOM)
        {
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_04_A_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_04_B_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_04_C_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_04_D_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_04_F_001), CHARACTER_COUSTUME_LIST.NONE);
        }
        else if( eRoom == HOME_ROOM.OFFICE_ROOM)
        {
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_04_A_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_03_B_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_03_C_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_04_D_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_03_F_001), CHARACTER_COUSTUME_LIST.NONE);
        }
    }

    /// <summary>
    /// 캐릭터가 쓰는 애니메이션 세팅 함수.
    /// 서브클래스 : MarieCharacter.AnimationController
    /// </summary>
    public override void AnimationController(KEY_ANIM_LIST eAnim)
    {
        // KEY_NONE is ignored entirely: no flag, no prop changes, and m_IsAnim keeps its old
        // value.
        if (eAnim == KEY_ANIM_LIST.KEY_NONE)
            return;

        // Every branch below, including a plain walk, runs with this flag raised.
        IsCharcterAnimation = true;

        // Each prop is re-enabled unless the requested activity uses it. For example, eAnim =
        // KEY_MA_HOME_BOOK turns on every prop except the home chair, so a chair hidden by an
        // earlier book activity stays hidden while her attached chair is still in use.
        if (eAnim != KEY_ANIM_LIST.KEY_MA_HOME_BOOK)
        {
            objHomeChair.SetActive(true);
        }
        if(eAnim != KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY)
        {           
            objCat.SetActive(true);
        }
        // Mend and scissoring both swap in the office chair, so either one leaves it in its
        // current state.
        if ( eAnim != KEY_ANIM_LIST.KEY_MA_OFFICE_MEND && eAnim != KEY_ANIM_LIST.KEY_MA_OFFICE_SCISSORING)
        {               
            objOfficeChair.SetActive(true);
        }
        if (eAnim != KEY_ANIM_LIST.KEY_MA_OFFICE_PHOTOGRAPHIC)
        {
            objMannequin.SetActive(true);
            // Photographic uses both the mannequin and the camera, so the two are toggled
            // together.
            objCamera.SetActive(true);
        }
        if(eAnim != KEY_ANIM_LIST.KEY_GYM_CYCLE)
        {
            objGymCycle.SetActive(true);
        }
        if(eAnim != KEY_ANIM_LIST.KEY_GYM_LEGPRESS)
        {
            objGymLegPress.SetActive(true);
        }
        if(eAnim != KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)
        {
            objGymTrampolin.SetActive(true);
        }
        if(eAnim != KEY_ANIM_LIST.KEY_GYM_BENCHPRESS)
        {
            objGymBenchPress.SetActive(true);
        }

        // 위치는 같고 움직이지 않을 때
        if (m_IsAnim == eAnim)
        {
            // Same activity again: she is already in place, so the activity clip and then the
            // finish idle are replayed without moving or reattaching props.
            CharcterAnimationStart(KeyEnum.GetKeyValue(eAnim));
            CharcterAnimationStart(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_FINISH_IDLE));
        }
        // 키값 BED1, BED2
        else if ( m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_PEDICURE && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_MAKEUP )
        {
            // Pedicure and makeup share one spot (both use the makeup markers), so switching
            // between them only swaps the hand-held prop. The old part animators are removed
            // before the new prop is attached and the clip starts.
            Progress_RemoveAnimators();

            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_LIBSTICK), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_LIBSTICK));

            CharcterAnimationStart(KeyEnum.GetKeyValue(eAnim));
            CharcterAnimationStart(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_FINISH_IDLE));
        }
        else if( m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_MAKEUP && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_PEDICURE )
        {
            Progress_RemoveAnimators();

            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_PEDICURE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_PEDICURE));

            CharcterAnimationStart(KeyEnum.GetKeyValue(eAnim));
            CharcterAnimationStart(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_FINISH_IDLE));
        }
        // Bed1, Bed2 -> Chair
        else if (m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_MAKEUP || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_PEDICURE
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_BOOK
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_YOGA)
        {
            // C# evaluates && before ||, so each line holds independent from/to pairs. When
            // leaving sleep for any of these activities, she first snaps to the sleep end marker
            // and then walks via the left sleep waypoint before heading to the activity.
            gameObject.transform.localPosition = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_MA_HOME_SLEEP_END)).transform.localPosition;
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_MA_HOME_SUB_SLEEP_LEFT)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        // Chair -> Bed
        else if (m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_PEDICURE && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_PEDICURE && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_BOOK
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_PEDICURE && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_YOGA || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_MAKEUP && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_MAKEUP && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_BOOK || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_MAKEUP && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_YOGA)
        {
            // When going from the makeup/pedicure spot to a bed-side activity, she snaps to the
            // makeup move marker and then passes the home move waypoint.
            gameObject.transform.localPosition = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_MAKEUP)).transform.localPosition;
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_SUB)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        // Chair -> Bed2
        else if (m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_PEDICURE && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_MAKEUP && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP)
        {
            // When going from the makeup/pedicure spot to sleep, she uses the same snap but
            // detours through the right sleep waypoint instead.
            gameObject.transform.localPosition = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_MAKEUP)).transform.localPosition;
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_MA_HOME_SUB_SLEEP_RIGHT)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        //Bed2 -> Bed1
        else if (m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_BOOK && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP
                 || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_YOGA && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP
                 || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP
                 || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP
                 || m_IsAnim == KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP)
        {
            // There is no snap here. She walks from wherever she stands to the right sleep
            // waypoint, then to the sleep target.
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_MA_HOME_SUB_SLEEP_RIGHT)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        //home_idle -> 침대 놀이
        else if (m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_BOOK
              || m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_YOGA
              || m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY)
        {
            // When going from home idle to book, yoga or cat play, she also routes through the
            // right sleep waypoint. Home idle to sleep is not listed, so that pair takes the
            // direct walk below.
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_MA_HOME_SUB_SLEEP_RIGHT)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        // Mend - Camera - Scis' e Text로 옮겼을때 보조 이동(의자 치움p
        else if (m_IsAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_MEND && eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SKETCH
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_MEND && eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_PHOTOGRAPHIC
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SCISSORING && eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SKETCH
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SCISSORING && eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_PHOTOGRAPHIC
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SKETCH && eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_IRON
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_IRON && eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SKETCH
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_IRON && eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_PHOTOGRAPHIC
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SKETCH && eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_MEND
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SKETCH && eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SCISSORING
              || m_IsAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_PHOTOGRAPHIC && eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_IRON)
        {
            // These office pairs detour through one shared office waypoint. Pairs not listed, such
            // as mend to scissoring or basting to anything, walk straight.
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MA_SUB_MOVE)).transform;
            AnimationSettingToMove(eAnim, true);
        }

        else if (m_IsAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS && eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN
              || m_IsAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN && eAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS
              || m_IsAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN && eAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS
              || m_IsAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS && eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN
              || m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE    && eAnim == KEY_ANIM_LIST.KEY_GYM_CYCLE)
        {
            // Four gym pairs and the home idle to cycle pair go through the gym waypoint. Every
            // other gym pair, including running and stretch, walks directly.
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_SUB)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        else            
            AnimationSettingToMove(eAnim, false);

        // The new activity is stored only after the route is chosen. The branches above compare
        // against the previous activity, and Update reads this value when she arrives.
        m_IsAnim = eAnim;
    }

    /// <summary>
    /// 캐릭터가 움직이는 함수 메인
    /// 서브클래스 : MarieCharacter.AnimationSettingToMove
    /// </summary>
    public override void AnimationSettingToMove(KEY_ANIM_LIST eAnim, bool bSub)
    {
        // Attached prop animators from the previous activity are removed before she starts
        // walking, so she walks without them.
        Progress_RemoveAnimators();

        //HOME
        if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_BOOK)
        {
            // The final target depends only on the activity. Makeup and pedicure share the makeup
            // move marker, and mend and scissoring share the mend move marker. An activity not
            // listed here, such as KEY_HOME_IDLE, leaves m_PosMove at its previous value. Each
            // lookup throws if the named marker is missing or inactive.
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_BOOK)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_MAKEUP)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_MAKEUP)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_PEDICURE)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_MAKEUP)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_CATPLAY)).transform;
         
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_SLEEP)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_YOGA)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_YOGA)).transform;
        }
        //OFFICE
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_IRON)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_IRON)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_MEND)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVR_MEND)).transform;
         
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_BASTING)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_BASTING)).transform;
          
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_PHOTOGRAPHIC)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_PHOTO)).transform;
           
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SKETCH)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_SKETCH)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SCISSORING)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVR_MEND)).transform;
           
        }

        //GYM
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_RUNNING)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_RUNNING)).transform;
            
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_STRETCH)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_STRETCH)).transform;
           
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_CYCLE)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_CYCLE)).transform;
           
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_LEGPRESS)).transform;
            
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_TRAMPOLINE)).transform;
            
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_BENCHPRESS)).transform;
            
        }
        //STREET
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_CAR)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_STREET_MOVE_CAR)).transform;
           
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_STORAGE)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_STREET_MOVE_REINFOCE)).transform;
          
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_BUY)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_STREET_MOVE_SHOP)).transform;
           
        }

        // The walking clip plays for the whole trip, including any waypoint leg.
        CharcterAnimationStart(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_MOVE));

        // IsMoving is raised last, after the target is set, so Update starts moving her from the
        // next frame.
        IsMoving = true;
    }

    /// <summary>
    /// 캐릭터가 이동이 끝난후의 애니메이션 세팅 함수.
    /// 서브클래스 : MarieCharacter.AnimationSettingToStart
    /// </summary>
    public override void AnimationSettingToStart(KEY_ANIM_LIST eAnim) 
    {
        // Home idle only plays its clip. It does not raise IsCharcterAnimation and does not place
        // her or attach props.
        if (eAnim == KEY_ANIM_LIST.KEY_HOME_IDLE)
        {
            CharcterAnimationStart(KeyEnum.GetKeyValue(eAnim));
            return;
        }

        // From here each activity follows the same pattern. She is placed on the activity's
        // marker, the matching scene prop is hidden if there is one, and an animated copy is
        // attached by object key and name key. The generic clip start at the end then plays it.
        IsCharcterAnimation = true;

        //OFFICE
        if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_IRON)
        {
            // Ironing attaches its prop without hiding any scene object, because no field holds an
            // iron.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_IRON)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_OFFICE_MA_IRON), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_IRON));
        }

        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_MEND)
        {
            // 의자가 가장 앞에 붙는다.
            objOfficeChair.SetActive(false);
            // Mend hides the scene chair and attaches both the sewing machine and a chair copy.
            // The chair comes last, after the sewing machine.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MEND)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_OFFICE_SEWINGMACHINE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_MA_SEWINGMACHINE));
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_OFFICE_CHAIR), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_MA_OFFICE_CHAIR));
        }

        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_BASTING)
        {
            // Basting attaches a pincushion and hides no scene prop.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_BASTING)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_OFFICE_PINCUSHION), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_MA_PINCUSHION));
        }

        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_PHOTOGRAPHIC)
        {
            // Both office props are hidden together, matching AnimationController, which
            // re-enables them together.
            objCamera.SetActive(false);
            objMannequin.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_PHOTO)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_CAMERA), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_CAMERA));
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_OFFICE_MANNEQUIN), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_MA_MANNEQUIN));
        }

        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SKETCH)
        {
            // Sketch attaches a sketchbook and hides no scene prop.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_SKETCH)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_OFFICE_SKETCHBOOK), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_MA_SKETCHBOOK));
        }

        else if (eAnim == KEY_ANIM_LIST.KEY_MA_OFFICE_SCISSORING)
        {
            // Scissoring reuses the mend marker and the office chair copy but holds fabric instead
            // of the sewing machine.
            objOfficeChair.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MEND)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_OFFICE_FABRIC), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_MA_FABRIC));
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_OFFICE_CHAIR), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_MA_OFFICE_CHAIR));
        }

        //HOME
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_BOOK)
        {
            // Book is the only home activity that hides the home chair. It attaches a chair copy
            // and then the book.
            objHomeChair.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_BOOK)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_CHAIR), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_CHAIR));
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_BOOK), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_BOOK));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_MAKEUP)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MAKEUP)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_LIBSTICK), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_LIBSTICK));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_PEDICURE)
        {
            // Pedicure stands on the same marker as makeup, which is why AnimationController can
            // switch between the two without walking.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MAKEUP)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_PEDICURE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_PEDICURE));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_CAT_PLAY)
        {
            // Cat play hides the scene cat and attaches a cat copy together with a toy.
            objCat.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_CATPLAY)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_CAT), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_CAT));
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_CATTOY), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_CATTOY));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_SLEEP)
        {
            // Sleep and yoga only place her. They attach no props.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_MA_HOME_SLEEP)).transform);
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_MA_HOME_YOGA)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_YOGA)).transform);
        }

        //GYM
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_RUNNING)
        {
            // Running and stretch use no equipment, so only her position is set.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_RUNNING)).transform);
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_STRETCH)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_STRETCH)).transform);
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_CYCLE)
        {
            // Each gym machine used by an activity is hidden and replaced by an attached copy on
            // the activity marker.
            objGymCycle.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_CYCLE)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_CYCLE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_CYCLE));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS)
        {
            objGymLegPress.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_LEGPRESS)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_LEGPRESS), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_LEGPRESS));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)
        {
            objGymTrampolin.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_TRAMPOLINE)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_TRAMPOLINE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_TRAMPOLINE));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS)
        {
            objGymBenchPress.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_BENCHPRESS)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_MA_BENCHPRESS), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_BENCHPRESS));
        }

        //STREET
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_CAR || eAnim == KEY_ANIM_LIST.KEY_STREET_STORAGE || eAnim == KEY_ANIM_LIST.KEY_STREET_BUY)
        {
            // Street activities skip placement and the generic clip. She gets an idle trigger, and
            // listeners are told which object and activity to animate. The early return keeps the
            // activity clip from playing on her.
            AddAnimationTrigger(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_IDLE));
            DelegateEvent.NotifyPlayHomeObjectAnimation(gameObject, eAnim);
            return;
        }

        // The activity clip starts first and the finish idle right after. The same pair of calls
        // is used wherever an activity starts without a walk.
        CharcterAnimationStart(KeyEnum.GetKeyValue(eAnim));
        CharcterAnimationStart(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_FINISH_IDLE));
    }

    /// <summary>
    /// 캐릭터가 행위를 끝냈을 때 초기 상태로 돌리는 함수.
    /// 부모 클래스 : CharacterBase.AnimationSettingToEnd
    /// </summary>
    public override void AnimationSettingToEnd()
    {
        // This adds nothing to the base reset. It exists only as the override point.
        base.AnimationSettingToEnd();
    }



    /// <summary>
    /// shoes4성장 일때 신발 끈 신발 둘 다 있는 상황
    /// </summary>
    public void TakeOffShose()
    {
        // This swaps the 02 shoe part, which the home outfit equips, for the 01 variant. It
        // removes the renderer by its raw part name and then equips the new part through its key.
        Progress_RemoveMeshRender("ma_02_f_001");
        CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_01_F_001), CHARACTER_COUSTUME_LIST.NONE);
    }

    /// <summary>
    /// shoes3성장 일때 신발 끈 없는 신발만 있는 상황
    /// </summary>
    public void TakeOnShose()
    {
        // This is the inverse of TakeOffShose: the 01 part is removed and the 02 shoe part is
        // equipped again.
        Progress_RemoveMeshRender("ma_01_f_001");
        CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_MARIE_02_F_001), CHARACTER_COUSTUME_LIST.NONE);

    }


   

}
