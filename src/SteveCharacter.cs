/*
 * Runs one character's props, room outfits and activity animations. AnimationController compares
 * the requested animation with the last one in m_IsAnim and picks one of three paths: replay in
 * place, switch at once when both activities share a spot, or walk there. A walk goes through
 * AnimationSettingToMove, sometimes by way of a waypoint stored in m_PosSubMove. Update then moves
 * the character each frame, first to the waypoint and then to m_PosMove. On arrival it calls
 * AnimationSettingToStart, which hides the scene prop, snaps the character into its pose and
 * attaches a carried copy. The prop fields filled by Init_Obj are used throughout without null
 * checks.
 */
using UnityEngine;

public class SteveCharacter : CharacterBase 
{
    /// <summary>
    /// Scene props found by Init_Obj. Each one is hidden by AnimationSettingToStart while its
    /// activity plays, and shown again by AnimationController when another activity is chosen, or
    /// by RoomTypeCharacterPart when the room changes.
    /// </summary>
    public GameObject objHomeChair;
    public GameObject objHomeCar;
    public GameObject objHomeDrone;
    public GameObject objHomeHeadphone;
    public GameObject objHomePsController;
    public GameObject objHomeRemocon;
    public GameObject objHomeSnackpack;
    public GameObject objHomeVr;
    public GameObject objGymCycle;
    public GameObject objGymLegPress;
    public GameObject objGymTrampolin;
    public GameObject objGymBenchPress;
    public GameObject objOfficeChair;
    /// <summary>
    /// Holds the drone part returned by Progress_AttachParts when the drone activity starts;
    /// AnimationSettingToEnd sets it back to null.
    /// </summary>
    public GameObject droneObj;

    /// <summary>
    /// Released with DeadSelf and cleared in AnimationSettingToEnd whenever it holds a value.
    /// </summary>
    EffectObj droneEff;
    [SerializeField] public GameObject effectDummy;
    [SerializeField] public GameObject effBipHead;
    [SerializeField] public AudioSource walkingAudio;

    /// <summary>
    /// Finds the props by name under the character's parent. The chair sits directly under the
    /// parent; the others sit under the home, gym and office ground nodes. Transform.Find returns
    /// null for a missing name, so renaming any of these scene objects makes the chained .transform
    /// or .gameObject access throw NullReferenceException.
    /// </summary>
    public override void Init_Obj()
    {
        objHomeChair = gameObject.transform.parent.transform.Find("st_home_chair_001_setup").gameObject;
        objHomeCar = gameObject.transform.parent.transform.Find("st_home_ground").transform.Find("st_home_car").gameObject;
        objHomeDrone = gameObject.transform.parent.transform.Find("st_home_ground").transform.Find("st_home_drone").gameObject;
        objHomeHeadphone = gameObject.transform.parent.transform.Find("st_home_ground").transform.Find("st_home_headphone").gameObject;
        objHomePsController = gameObject.transform.parent.transform.Find("st_home_ground").transform.Find("st_home_pscontroler").gameObject;
        objHomeRemocon = gameObject.transform.parent.transform.Find("st_home_ground").transform.Find("st_home_remocon").gameObject;
        objHomeSnackpack = gameObject.transform.parent.transform.Find("st_home_ground").transform.Find("st_home_snackpack").gameObject;
        objHomeVr = gameObject.transform.parent.transform.Find("st_home_ground").transform.Find("st_home_vr").gameObject;
        objGymCycle = gameObject.transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_cycle").gameObject;
        objGymLegPress = gameObject.transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_legpress").gameObject;
        objGymTrampolin = gameObject.transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_trampolin").gameObject;
        objGymBenchPress = gameObject.transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_benchpress").gameObject;
        objOfficeChair = gameObject.transform.parent.transform.Find("st_office_ground").transform.Find("st_office_chair").gameObject;
    }

    /// <summary>
    /// Moves the character along a path of at most two legs. A false result from CharacterMove is
    /// treated as arrival at the current target. When the final target is reached, m_IsAnim already
    /// holds the requested animation, because AnimationController stored it before the walk
    /// finished, so that is the activity started here.
    /// </summary>
    public override void Update()
    {
        // IsMoving is set by AnimationSettingToMove and cleared here when the final target is
        // reached.
        if (!IsMoving)
            return;

        // The waypoint leg always comes first. Clearing m_PosSubMove on arrival makes the next
        // frame head for m_PosMove, so there is one frame between the two legs.
        if (m_PosSubMove != null)
        {
            if (!CharacterMove(m_PosSubMove))
                m_PosSubMove = null;
        }
        else
        {
            // Arrival at the final target stops the per-frame work before the activity starts, so
            // AnimationSettingToStart runs once per walk.
            if (!CharacterMove(m_PosMove))
            {
                IsMoving = false;
                AnimationSettingToStart(m_IsAnim);
                return;
            }
        }
    }

    /// <summary>
    /// Swaps the outfit when the room changes, and returns at once if the room is unchanged. It
    /// removes animators and mesh renderers, then equips the street pack or five part keys for
    /// home, gym or office. Any other room value ends with nothing equipped.
    /// </summary>
    public override void RoomTypeCharacterPart(HOME_ROOM eRoom)
    {
        if (m_eRoom == eRoom)
            return;

        // When leaving a real room, every prop is shown again so that a prop hidden by the last
        // activity is not left invisible. On the first call, from NONE_ROOM, the props keep
        // whatever state they had.
        if (m_eRoom != HOME_ROOM.NONE_ROOM)
        {
            objHomeChair.SetActive(true);
            objHomeCar.SetActive(true);
            objHomeDrone.SetActive(true);
            objHomeHeadphone.SetActive(true);
            objHomePsController.SetActive(true);
            objHomeRemocon.SetActive(true);
            objHomeSnackpack.SetActive(true);
            objHomeVr.SetActive(true);
            objGymCycle.SetActive(true);
            objGymLegPress.SetActive(true);
            objGymTrampolin.SetActive(true);
            objGymBenchPress.SetActive(true);
            objOfficeChair.SetActive(true);
        }

        Progress_RemoveAnimators();
        Progress_RemoveMeshRender();

        // Stored before equipping, so a repeat call with the same room hits the early return
        // above.
        m_eRoom = eRoom;

        // The street room takes the whole pack in one call. The other three rooms each equip five
        // keys, and the 04_A and 04_D keys appear in all three lists.
        if (eRoom == HOME_ROOM.STREET_ROOM)
        {
            Progress_CharacterWearEquip(ItemDB.dBPackSteve);
        }
        else if (eRoom == HOME_ROOM.HOME_ROOM)
        {
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_04_A_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_02_B_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_02_C_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_04_D_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_02_F_001), CHARACTER_COUSTUME_LIST.NONE);
        }
        else if (eRoom == HOME_ROOM.GYM_ROOM)
        {
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_04_A_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_04_B_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_04_C_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_04_D_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_04_F_001), CHARACTER_COUSTUME_LIST.NONE);
        }
        else if (eRoom == HOME_ROOM.OFFICE_ROOM)
        {
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_04_A_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_03_B_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_03_C_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_04_D_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue<KEY_CHARACTER_PARTS_LIST>(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_STEVE_03_F_001), CHARACTER_COUSTUME_LIST.NONE);
        }
    }

    /// <summary>
    /// Entry point for a new activity, and NONE is ignored. It restores every prop except the ones
    /// that belong to the requested activity, then picks a transition from the pair of previous and
    /// requested animations, and finally records the request in m_IsAnim.
    /// </summary>
    public override void AnimationController(KEY_ANIM_LIST eAnim)
    {
        if (eAnim == KEY_ANIM_LIST.NONE)
            return;

        // Marks the character as animating even when the result is only a walk; the flag is set
        // before any branch.
        IsCharcterAnimation = true;

        // Each check leaves alone the props that the requested activity hides itself, matching the
        // groups in AnimationSettingToStart. RC owns the car and chair, drone owns the VR set and
        // drone, and movie owns the remote and snack. A prop hidden by the previous activity is
        // therefore shown again, unless the same activity is requested.
        if (eAnim != KEY_ANIM_LIST.KEY_ST_HOME_RC)
        {
            objHomeCar.SetActive(true);
            objHomeChair.SetActive(true);
        }
        if (eAnim != KEY_ANIM_LIST.KEY_ST_HOME_DRONE)
        {
            objHomeVr.SetActive(true);
            objHomeDrone.SetActive(true);
        }
        if (eAnim != KEY_ANIM_LIST.KEY_ST_HOME_MUSIC)
        {
            objHomeHeadphone.SetActive(true);
        }
        if (eAnim != KEY_ANIM_LIST.KEY_ST_HOME_MOVIE)
        {
            objHomeRemocon.SetActive(true);
            objHomeSnackpack.SetActive(true);
        }
        if (eAnim != KEY_ANIM_LIST.KEY_ST_HOME_GAME)
        {
            objHomePsController.SetActive(true);
        }
        if (eAnim != KEY_ANIM_LIST.KEY_GYM_CYCLE)
        {
            objGymCycle.SetActive(true);
        }
        if (eAnim != KEY_ANIM_LIST.KEY_GYM_LEGPRESS)
        {
            objGymLegPress.SetActive(true);
        }
        if (eAnim != KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)
        {
            objGymTrampolin.SetActive(true);
        }
        if (eAnim != KEY_ANIM_LIST.KEY_GYM_BENCHPRESS)
        {
            objGymBenchPress.SetActive(true);
        }
        if(eAnim != KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE)
        {
            objOfficeChair.SetActive(true);
        }

        // Repeating the current activity replays it without moving, snapping or reattaching parts,
        // then queues the finish idle. Its props stay hidden, because the checks above skipped
        // them.
        if (m_IsAnim == eAnim)
        {
            CharcterAnimationStart(KeyEnum.GetKeyValue<KEY_ANIM_LIST>(eAnim));
            CharcterAnimationStart(KeyEnum.GetKeyValue<KEY_ANIM_LIST>(KEY_ANIM_LIST.KEY_HOME_FINISH_IDLE));
        }
        else if ((m_IsAnim == KEY_ANIM_LIST.KEY_ST_HOME_MOVIE && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_GAME) ||
                (m_IsAnim == KEY_ANIM_LIST.KEY_ST_HOME_GAME && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_MOVIE) ||
                (m_IsAnim == KEY_ANIM_LIST.KEY_ST_HOME_SLEEP && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_MUSIC) ||
                (m_IsAnim == KEY_ANIM_LIST.KEY_ST_HOME_MUSIC && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_SLEEP))
        {
            Progress_RemoveAnimators();
            AnimationSettingToStart(eAnim);
        }
        else if ((m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_DRONE) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_SLEEP) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_MUSIC) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_HOME_RC && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_DRONE) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_HOME_RC && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_SLEEP) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_HOME_RC && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_MUSIC) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_HOME_DRONE && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_RC) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_HOME_SLEEP && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_RC) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_HOME_MUSIC && eAnim == KEY_ANIM_LIST.KEY_ST_HOME_RC))
        {
            // Home transitions that need a detour go through the home waypoint first. For example,
            // with m_IsAnim at KEY_HOME_IDLE and a request for DRONE, the character walks to
            // HOME_MOVE_SUB and then to the bed spot chosen in AnimationSettingToMove.
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_SUB)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        else if ((m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_MEETING) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_PHONE) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_GOLF) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_MEETING && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_MEETING && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_MEETING) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_REVIEW) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_GOLF) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_PHONE) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_GOLF && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_GOLF && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_MEETING) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_GOLF) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_PHONE) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_REVIEW) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_PHONE && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_PHONE && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_REVIEW && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE))
        {
            // Office transitions between desk, table, phone, golf and review spots go through the
            // office waypoint. For example, MEETING followed by APPROVE goes to OFFICE_MOVE_SUB,
            // then to the desk spot.
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_SUB)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        else if (m_IsAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_REVIEW && eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK)
        {
            // Only this one pair uses the office start position as its waypoint instead of the
            // office sub waypoint.
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_START)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        else if ((m_IsAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS && eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN && eAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN && eAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS && eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN) ||
            (m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_GYM_CYCLE))
        {
            // Moves between bench press, trampoline and leg press, and from idle to the cycle,
            // pass through the gym waypoint.
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_SUB)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        else
        {
            // Every other pair walks straight to the destination. m_PosSubMove is only assigned in
            // the branches above, and Update clears it after each waypoint leg.
            AnimationSettingToMove(eAnim, false);
        }

        // Recorded now, before any walk ends. Update reads it on arrival, and the next call
        // compares against it to choose a transition.
        m_IsAnim = eAnim;
    }

    /// <summary>
    /// Starts a walk toward the spot for eAnim. bSub is not used here; the waypoint itself is
    /// already stored in m_PosSubMove by the caller.
    /// </summary>
    public override void AnimationSettingToMove(KEY_ANIM_LIST eAnim, bool bSub)
    {
        // Snaps the character back to the previous walk's destination before the new walk starts.
        // AnimationSettingToStart moves the character to a separate activity pose spot, so without
        // this step the walk would begin from that offset.
        Progress_RemoveAnimators();
        Init_Transform(m_PosEndMove);

        // A lookup from activity to walk destination. Several activities share a spot: game and
        // movie use the sofa; sleep, music and drone use the bed; notebook and approve use the
        // desk. An animation with no entry here, such as KEY_HOME_IDLE, leaves m_PosMove
        // unchanged, so the character walks to the last destination it had.
        if (eAnim == KEY_ANIM_LIST.KEY_ST_HOME_GAME || eAnim == KEY_ANIM_LIST.KEY_ST_HOME_MOVIE)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_SOFA)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_HOME_SLEEP || eAnim == KEY_ANIM_LIST.KEY_ST_HOME_MUSIC || eAnim == KEY_ANIM_LIST.KEY_ST_HOME_DRONE)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_BED)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_HOME_RC)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_CHAIRE)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_RUNNING)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_RUNNING)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_STRETCH)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_STRETCH)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_CYCLE)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_CYCLE)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_LEGPRESS)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_TRAMPOLINE)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_BENCHPRESS)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_MEETING)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_TABLE)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK || eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_DESK)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_PHONE)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_CELLPHONE)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_REVIEW)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_REVIEW)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_GOLF)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_GOLF)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_CAR)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_STREET_MOVE_CAR)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_STORAGE)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_STREET_MOVE_REINFOCE)).transform;
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_BUY)
        {
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_STREET_MOVE_SHOP)).transform;
        }

        // Remembered so the next call to this method can snap back here at the start of its walk.
        m_PosEndMove = m_PosMove;
        // The walk animation plays while Update moves the character, and IsMoving is what lets
        // Update do that work.
        CharcterAnimationStart(KeyEnum.GetKeyValue<KEY_ANIM_LIST>(KEY_ANIM_LIST.KEY_HOME_MOVE));
        IsMoving = true;
    }

    /// <summary>
    /// Begins the activity at its spot. Idle only plays its animation and touches no props. Every
    /// other activity hides its scene props, snaps the character to the pose position, and attaches
    /// carried copies named by key. GameObject.Find returns null for a missing position name, which
    /// makes the .transform access throw.
    /// </summary>
    public override void AnimationSettingToStart(KEY_ANIM_LIST eAnim)
    {
        if (eAnim == KEY_ANIM_LIST.KEY_HOME_IDLE)
        {
            CharcterAnimationStart(KeyEnum.GetKeyValue<KEY_ANIM_LIST>(eAnim));
            return;
        }

        IsCharcterAnimation = true;

        // Each branch hides exactly the props that AnimationController left alone for this
        // activity, so the visible scene prop and the attached copy never show at once.
        if (eAnim == KEY_ANIM_LIST.KEY_ST_HOME_GAME)
        {
            objHomePsController.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_HOME_GAME)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_PSCONTROLER), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_PSCONTROLER));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_HOME_MOVIE)
        {
            objHomeRemocon.SetActive(false);
            objHomeSnackpack.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_HOME_MOVIE)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_REMOCON), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_REMOCON));
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_SNACKPACK), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_SNACK));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_HOME_SLEEP)
        {
            // Sleep attaches no part and hides no prop; it only snaps to the bed pose.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_HOME_SLEEP)).transform);
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_HOME_RC)
        {
            // RC hides the car and chair, then attaches a chair, the RC part and a VR controller.
            // The drone branch also attaches the VR controller.
            objHomeCar.SetActive(false);
            objHomeChair.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_HOME_RC)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_CHAIR), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_CHAIR));
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_RC), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_RC));
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_VRCONTROLER), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_VRCONTROLER));

        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_HOME_MUSIC)
        {
            objHomeHeadphone.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_HOME_MUSIC)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_HEADPHONE), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_HEADPHONE));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_HOME_DRONE)
        {
            objHomeDrone.SetActive(false);
            objHomeVr.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_HOME_DRONE)).transform);
            // Only the drone part is kept. AnimationSettingToEnd clears this reference.
            droneObj = Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_DRONE), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_DRONE));
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_VRCONTROLER), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_VRCONTROLER));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_RUNNING)
        {
            // Running and stretching only snap to their pose and attach nothing.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_RUNNING)).transform);
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_STRETCH)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_STRETCH)).transform);
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_CYCLE)
        {
            // The gym machines follow the same pattern: hide the scene machine, snap to its pose,
            // and attach a copy.
            objGymCycle.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_CYCLE)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_CYCLE), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_CYCLE));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS)
        {
            objGymLegPress.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_LEGPRESS)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_LEGPRESS), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_LEGPRESS));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)
        {
            objGymTrampolin.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_TRAMPOLINE)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_TRAMPOLINE), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_TRAMPOLINE));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS)
        {
            objGymBenchPress.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_GYM_BENCHPRESS)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_HOME_ST_BENCHPRESS), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_BENCHPRESS));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_NOTEBOOK)
        {
            // Notebook and meeting only snap to their pose positions.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_NOTEBOOK)).transform);
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_MEETING)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_MEETING)).transform);
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_PHONE)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_CELLPHONE)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_OFFICE_ST_CELLPHONE), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_CELLPHONE));
        }
        else if(eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_APPROVE)
        {
            // Approve hides the office chair and reuses the notebook pose position, matching the
            // desk destination it shares with notebook. It attaches the chair, a pen and a gray
            // file.
            objOfficeChair.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_NOTEBOOK)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_OFFICE_ST_CHAIR), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_OFFICECHAIR));
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_OFFICE_ST_PEN), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_OFFICEPEN));
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_OFFICE_ST_GRAYFILE), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_OFFICEGRAYFILE));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_REVIEW)
        {
            // Review and golf attach their parts without hiding any scene prop.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_REVIEW)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_OFFICE_ST_YELLOWFILE), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_OFFICEYELLOWFILE));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_ST_OFFICE_GOLF)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue<KEY_POSITION_LIST>(KEY_POSITION_LIST.KEY_POS_OFFICE_GOLF)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_OFFICE_ST_GOLFCLUB), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_OFFICEGOLFCLUB));
            Progress_AttachParts(KeyEnum.GetKeyValue<KEY_OBJECT_LIST>(KEY_OBJECT_LIST.KEY_OFFICE_ST_GOLFBALL), KeyEnum.GetKeyValue<KEY_LIST>(KEY_LIST.KEY_NAME_OFFICEGOLFBALL));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_CAR || eAnim == KEY_ANIM_LIST.KEY_STREET_STORAGE || eAnim == KEY_ANIM_LIST.KEY_STREET_BUY)
        {
            // Street activities play nothing on this character beyond queuing an idle trigger.
            // Listeners are notified with this object and the animation so they can play the
            // related animation elsewhere. The early return skips the two starts below.
            AddAnimationTrigger(KeyEnum.GetKeyValue<KEY_ANIM_LIST>(KEY_ANIM_LIST.KEY_HOME_IDLE));
            DelegateEvent.NotifyPlayHomeObjectAnimation(gameObject, eAnim);
            return;
        }

        // The activity starts first, then the finish idle, in that order, as in the replay branch
        // of AnimationController.
        CharcterAnimationStart(KeyEnum.GetKeyValue<KEY_ANIM_LIST>(eAnim));
        CharcterAnimationStart(KeyEnum.GetKeyValue<KEY_ANIM_LIST>(KEY_ANIM_LIST.KEY_HOME_FINISH_IDLE));
    }

    /// <summary>
    /// After the base cleanup, any drone effect is released with DeadSelf; the null check skips
    /// that call when no effect is set. The drone reference is always cleared.
    /// </summary>
    public override void AnimationSettingToEnd()
    {
        base.AnimationSettingToEnd();
        if (droneEff != null)
        {
            droneEff.DeadSelf();
            droneEff = null;
        }
        droneObj = null;
    }
}
