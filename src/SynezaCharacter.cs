/*
 * Drives one character's room outfits and activity animations on top of CharacterBase. Init_Obj
 * caches scene props found under the parent transform, and every other method dereferences them,
 * so it must run first. RoomTypeCharacterPart swaps the worn parts when the room changes.
 * AnimationController picks a route, optionally through a sub waypoint, and records the requested
 * activity in m_IsAnim; AnimationSettingToMove then sets the walk target and IsMoving. Update
 * walks the character each frame and, on arrival, calls AnimationSettingToStart, which snaps the
 * character to the activity spot, hides the scene prop, attaches a held copy and plays the
 * animation.
 */
using UnityEngine;

public class SynezaCharacter : CharacterBase
{
    /// <summary>
    /// Scene props cached by Init_Obj; each one is hidden by AnimationSettingToStart while its
    /// activity plays and switched back on by AnimationController, and some by
    /// RoomTypeCharacterPart.
    /// </summary>
    public GameObject objOfficeBlender = null;
    public GameObject objOfficeSoup = null;
    public GameObject objHomeUkulele = null;
    public GameObject objHomeBasketBallStand = null;
    public GameObject objGymCycle = null;
    public GameObject objGymLegPress = null;
    public GameObject objGymTrampolin = null;
    public GameObject objGymBenchPress = null;
    public GameObject objBasketBall = null;

    [SerializeField]
    public GameObject effectDummy = null;
    [SerializeField]
    public GameObject effBipHead = null;
    [SerializeField]
    public GameObject effBipHandR = null;
    [SerializeField]
    public GameObject effBipHandL = null;
    [SerializeField]
    public AudioSource walkingAudio = null;

    /// <summary>
    /// Looks up each prop by child name relative to the parent transform, with the ground objects
    /// searched one level deeper; if Transform.Find returns null for a missing name, reading
    /// .gameObject throws, so the scene layout must match these names.
    /// </summary>
    public override void Init_Obj()
    {
        objOfficeBlender = gameObject.transform.parent.transform.Find("de_kitchen_blender_001_setup").gameObject;
        objOfficeSoup = gameObject.transform.parent.transform.Find("de_kitchen_soup_001_setup").gameObject;
        // Fires the soup pot's idle trigger at once so the pot starts in its idle state;
        // AnimationController fires the same trigger again whenever the soup prop is restored.
        objOfficeSoup.GetComponent<Animator>().SetTrigger(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_DE_OFFICE_SOUP_IDLE)); 
        objHomeUkulele = gameObject.transform.parent.transform.Find("de_home_ground").transform.Find("de_home_ukulele").gameObject;
        objHomeBasketBallStand = gameObject.transform.parent.transform.Find("de_home_basketballstand_001_setup").gameObject;

        objGymCycle = gameObject.transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_cycle").gameObject;
        objGymLegPress = gameObject.transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_legpress").gameObject;
        objGymTrampolin = gameObject.transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_trampolin").gameObject;
        objGymBenchPress = gameObject.transform.parent.transform.Find("st_gym_ground").transform.Find("st_gym_benchpress").gameObject;

        objBasketBall = gameObject.transform.parent.transform.Find("de_home_ground").transform.Find("de_home_basketball").gameObject;
    }

    /// <summary>
    /// Walks in two stages: while m_PosSubMove is set it is the target; otherwise m_PosMove is. A
    /// false result from CharacterMove is treated as arrival at that target.
    /// </summary>
    public override void Update()
    {
        if(IsMoving == false)
            return;

        if (m_PosSubMove != null)
        {
            if (CharacterMove(m_PosSubMove) == false)
            {
                // Clearing the waypoint makes the next frame walk toward m_PosMove, so a detour
                // adds at least one extra frame before the main leg starts.
                m_PosSubMove = null;
            }
        }
        else
        {
            if (CharacterMove(m_PosMove) == false)
            {
                // Movement stops before the activity starts; m_IsAnim already holds the requested
                // activity, because AnimationController stores it after starting the walk.
                IsMoving = false;
                AnimationSettingToStart(m_IsAnim);
            }
        }
    }

    /// <summary>
    /// Does nothing if the room is unchanged, so repeated calls with the same room do not rebuild
    /// the outfit. Otherwise it strips the current animators and mesh renderers, records the room
    /// and equips that room's parts.
    /// </summary>
    public override void RoomTypeCharacterPart(HOME_ROOM eRoom)
    {
        if(m_eRoom == eRoom)
            return;

        // Restores the home and blender props only when leaving a real room. Gym equipment and the
        // soup pot are not touched here; AnimationController switches them back on.
        if(m_eRoom != HOME_ROOM.NONE)
        {
            objHomeUkulele.SetActive(true);
            objOfficeBlender.SetActive(true);
            objHomeBasketBallStand.SetActive(true);
            objBasketBall.SetActive(true);
        }

        Progress_RemoveAnimators();
        Progress_RemoveMeshRender();
        m_eRoom = eRoom;

        if (eRoom == HOME_ROOM.STREET_ROOM)
        {
            // The street outfit comes as one pack from ItemDB. Each other room equips five
            // individual parts, and all three share the same 04_D part. A room outside these four,
            // such as NONE, ends with the parts removed and nothing equipped.
            Progress_CharacterWearEquip(ItemDB.dBPackSyneza);
        }
		else if (eRoom == HOME_ROOM.HOME_ROOM)
		{
			CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_04_A_001), CHARACTER_COUSTUME_LIST.NONE);
			CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_02_B_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_02_C_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_04_D_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_02_F_001), CHARACTER_COUSTUME_LIST.NONE);
        }
		else if (eRoom == HOME_ROOM.GYM_ROOM)
		{
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_04_A_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_04_B_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_04_C_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_04_D_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_04_F_001), CHARACTER_COUSTUME_LIST.NONE);
		}
		else if (eRoom == HOME_ROOM.OFFICE_ROOM)
		{
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_03_A_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_03_B_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_03_C_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_04_D_001), CHARACTER_COUSTUME_LIST.NONE);
            CharacterEquipmentParts(KeyEnum.GetKeyValue(KEY_CHARACTER_PARTS_LIST.KEY_CHARACTER_SYNEZA_03_F_001), CHARACTER_COUSTUME_LIST.NONE);
		}
    }

    /// <summary>
    /// KEY_NONE is ignored entirely and leaves m_IsAnim unchanged. Every other request first
    /// re-enables each prop whose activity differs from the new one, so the prop hidden by the
    /// previous activity comes back. For example, after UKULELE hid the ukulele, a BLENDER request
    /// re-enables the ukulele and leaves the blender as it was, for AnimationSettingToStart to
    /// hide.
    /// </summary>
    public override void AnimationController(KEY_ANIM_LIST eAnim)
    {
        if (eAnim == KEY_ANIM_LIST.KEY_NONE)
            return;

        IsCharcterAnimation = true;
        if (eAnim != KEY_ANIM_LIST.KEY_GYM_CYCLE)
            objGymCycle.SetActive(true);

        if (eAnim != KEY_ANIM_LIST.KEY_GYM_LEGPRESS)
            objGymLegPress.SetActive(true);

        if (eAnim != KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)
            objGymTrampolin.SetActive(true);

        if (eAnim != KEY_ANIM_LIST.KEY_GYM_BENCHPRESS)
            objGymBenchPress.SetActive(true);

        if (eAnim != KEY_ANIM_LIST.KEY_DE_HOME_UKULELE)
            objHomeUkulele.SetActive(true);

        if (eAnim != KEY_ANIM_LIST.KEY_DE_OFFICE_BLENDER)
            objOfficeBlender.SetActive(true);

        if (eAnim != KEY_ANIM_LIST.KEY_DE_HOME_BASKET_BALL)
        {
            objHomeBasketBallStand.SetActive(true);
            objBasketBall.SetActive(true);
        }

        if (eAnim != KEY_ANIM_LIST.KEY_DE_OFFICE_SOUP)
        {
            // Restoring the soup pot also fires its idle trigger, so it does not resume
            // mid-animation after being hidden.
            objOfficeSoup.SetActive(true);
            objOfficeSoup.GetComponent<Animator>().SetTrigger(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_DE_OFFICE_SOUP_IDLE));
        }

        // Asking again for the activity already in progress replays it in place, followed by
        // finish-idle. There is no walk, no transform snap and no new prop attachment.
        if (m_IsAnim == eAnim)
        {
            CharcterAnimationStart(KeyEnum.GetKeyValue(eAnim));
            CharcterAnimationStart(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_FINISH_IDLE));
        }
        else if ((m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_DE_HOME_EAT_FOOD)|| // 집 아이들 <-> 식사
                (m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE && eAnim == KEY_ANIM_LIST.KEY_DE_HOME_SPRAY_PLANT) )  // 꽃에 물주기
        {
            // Going from home idle to eating or plant spraying routes through the home sub
            // waypoint. The waypoint is set before the walk starts so that Update visits it before
            // m_PosMove.
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_DE_SUB_MOVE)).transform;
            AnimationSettingToMove(eAnim, true);
        }
		else if ((m_IsAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS && eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)  || // 벤치프레스 <-> 트램폴린
				 (m_IsAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN  && eAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS)  || // 트램폴린 <-> 벤치프레스
                 (m_IsAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN  && eAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS)    || // 트램폴린 <-> 레그프레스
				 (m_IsAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS   && eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)  ||
			     (m_IsAnim == KEY_ANIM_LIST.KEY_HOME_IDLE      && eAnim == KEY_ANIM_LIST.KEY_GYM_CYCLE))      // 헬스 자전거 
        {
            // The listed gym transitions and home idle to cycling route through the gym sub
            // waypoint, in the same way as the home detour above.
            m_PosSubMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_SUB)).transform;
            AnimationSettingToMove(eAnim, true);
        }
        else
        {
            // Any other transition walks straight to the activity's target.
            AnimationSettingToMove(eAnim);
        }

        // Updated last so that the comparisons above still see the previous activity. Update later
        // passes this value to AnimationSettingToStart on arrival.
        m_IsAnim = eAnim;
    }

    /// <summary>
    /// Removes the currently attached animators, chooses the walk target by activity, starts the
    /// move animation and sets IsMoving so that Update begins walking. Each target is found by
    /// object name with GameObject.Find, which only sees active objects and returns null if none
    /// matches, making the .transform read throw.
    /// </summary>
    public override void AnimationSettingToMove(KEY_ANIM_LIST eAnim, bool bSub = false)
    {
        Progress_RemoveAnimators();

        // 세부 이동 위치 
        if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_SLEEP)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_SOFA)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_BASKET_BALL)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_DE_BASKETBALL)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_WATCHING_TV)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_SOFA)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_UKULELE)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_MOVE_UKULELE)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_EAT_FOOD)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_DE_MOVE_EAT_FOOD)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_SPRAY_PLANT)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_DE_MOVE_FLOWER)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_BLENDER)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_BLENDER)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_SOUP)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_SOUP)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_COOK)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_COOK)).transform;
        else if(eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_CUT || eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_REPAIR)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_CUT)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_PLATING)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_MOVE_PLATING)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_RUNNING)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_RUNNING)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_STRETCH)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_STRETCH)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_CYCLE)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_CYCLE)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_LEGPRESS)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_TRAMPOLINE)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_MOVE_BENCHPRESS)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_CAR)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_STREET_MOVE_CAR)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_STORAGE)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_STREET_MOVE_REINFOCE)).transform;
        else if (eAnim == KEY_ANIM_LIST.KEY_STREET_BUY)
            m_PosMove = GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_STREET_MOVE_SHOP)).transform;


        // Only the move animation starts here; the position itself changes frame by frame in
        // Update.
        CharcterAnimationStart(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_MOVE));

        IsMoving = true;
    }

    /// <summary>
    /// Called on arrival with the activity to play. Home idle just plays its animation and returns,
    /// without setting IsCharcterAnimation or snapping position. Every other activity sets the
    /// flag, snaps the character with Init_Transform to a named pose point (often distinct from the
    /// walk target), and for some activities hides the scene prop and attaches a held copy by
    /// object key and name key.
    /// </summary>
    public override void AnimationSettingToStart(KEY_ANIM_LIST eAnim)
    {
        if (eAnim == KEY_ANIM_LIST.KEY_HOME_IDLE)
        {
            CharcterAnimationStart(KeyEnum.GetKeyValue(eAnim));
            return;
        }
        IsCharcterAnimation = true;

        ///////////////////////////////////////////////////////////////////////////////////////
        //// Home
        if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_SLEEP)
        {
            // Sleep snaps to the sleep point. TV watching below reuses the same point and adds the
            // remote.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_SLEEP)).transform);
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_BASKET_BALL)
        {
            // The scene ball is hidden so that only the attached copy in the character's hands
            // shows. The stand stays visible.
            objBasketBall.gameObject.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_DE_BASKETBALL)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_DE_BASKET_BALL), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_BASKET_BALL));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_WATCHING_TV)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_SLEEP)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_DE_REMOCON), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_REMOCON));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_UKULELE)
        {
            // Only the held ukulele should be visible while playing. AnimationController switches
            // the scene one back on for any other activity.
            objHomeUkulele.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_UKULELE)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_DE_UKULELE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_UKULELE));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_EAT_FOOD)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_DE_EAT_FOOD)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_DE_TOGOBOX), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_TOGOBOX));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_HOME_SPRAY_PLANT)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_HOME_DE_FLOWER)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_DE_SPRAY), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_SPRAY));
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        //// Office
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_BLENDER)
        {
            // Hides the counter blender and attaches the held blender.
            objOfficeBlender.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_BLENDER)).transform);
            // 블랜더 
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_KITCHEN_DE_BLENDER), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_BLENDER));
        }
        else if(eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_SOUP)
        {
            // Hides the scene pot and attaches a ladle and a pot copy, two parts in one activity.
            // The scene pot's idle trigger is fired again when AnimationController restores it.
            objOfficeSoup.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_SOUP)).transform);
            // 국자
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_KITCHEN_DE_LADLE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_LADLE));
            // 냄비
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_KITCHEN_DE_SOUP), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_SOUP));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_COOK)
        {
            // Cooking keeps every scene prop visible and only attaches the frying pan.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_COOK)).transform);
            // 프라이팬
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_KITCHEN_DE_FRAYPAN), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_FRYPAN));
        }
        else if (eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_CUT)
        {
            // Cutting attaches both the carrot and the knife.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_CUT)).transform);
            // 당근 
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_KITCHEN_DE_CARROT), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_CARROT));
            // 칼
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_KITCHEN_DE_KNIFE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_KNIFE));
        }
        else if(eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_REPAIR)
        {
            // Repairing snaps to the cut point, the same spot as cutting, but pairs the knife with
            // the whetstone instead of the carrot.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_CUT)).transform);
            // 숫돌
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_KITCHEN_DE_WHETSTONE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_WHETSTONE));
            // 칼
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_KITCHEN_DE_KNIFE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_KNIFE));
        }
        else if(eAnim == KEY_ANIM_LIST.KEY_DE_OFFICE_PLATING)
        {
            // Plating attaches the sauce only.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_OFFICE_PLATING)).transform);
            // 소스
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_KITCHEN_DE_SOURCE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_SOURCE));
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        //// Gym
        else if(eAnim == KEY_ANIM_LIST.KEY_GYM_RUNNING)
        {
            // Running and stretching only snap position; they attach no prop and hide nothing.
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_RUNNING)).transform);
        }
        else if(eAnim == KEY_ANIM_LIST.KEY_GYM_STRETCH)
        {
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_STRETCH)).transform);
        }
        
        else if(eAnim == KEY_ANIM_LIST.KEY_GYM_CYCLE)
        {
            // Each piece of gym equipment is hidden while its attached copy is in use. All four
            // are restored by AnimationController for any other activity.
            objGymCycle.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_CYCLE)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_DE_CYCLE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_CYCLE));
        }
        else if(eAnim == KEY_ANIM_LIST.KEY_GYM_LEGPRESS)
        {
            objGymLegPress.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_LEGPRESS)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_DE_LEGPRESS), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_LEGPRESS));
        }
        else if(eAnim == KEY_ANIM_LIST.KEY_GYM_TRAMPOLIN)
        {
            objGymTrampolin.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_TRAMPOLINE)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_DE_TRAMPOLINE), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_TRAMPOLINE));
        }
        else if(eAnim == KEY_ANIM_LIST.KEY_GYM_BENCHPRESS)
        {
            objGymBenchPress.SetActive(false);
            Init_Transform(GameObject.Find(KeyEnum.GetKeyValue(KEY_POSITION_LIST.KEY_POS_GYM_BENCHPRESS)).transform);
            Progress_AttachParts(KeyEnum.GetKeyValue(KEY_OBJECT_LIST.KEY_HOME_DE_BENCHPRESS), KeyEnum.GetKeyValue(KEY_LIST.KEY_NAME_BENCHPRESS));
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        //// Street & Shop
        else if(eAnim == KEY_ANIM_LIST.KEY_STREET_CAR
            || eAnim == KEY_ANIM_LIST.KEY_STREET_STORAGE
            || eAnim == KEY_ANIM_LIST.KEY_STREET_BUY)
        {
            // Street activities do not play their own animation on the character: an idle trigger
            // is queued and listeners are notified through DelegateEvent to play the object's
            // animation. The early return skips the two animation starts below.
            AddAnimationTrigger(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_IDLE));
            DelegateEvent.NotifyPlayHomeObjectAnimation(gameObject, eAnim);
            return;
        }
        // The activity animation starts first and finish-idle second, the same pair that
        // AnimationController uses when repeating an activity.
        CharcterAnimationStart(KeyEnum.GetKeyValue(eAnim));
        CharcterAnimationStart(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_FINISH_IDLE));
    }

    /// <summary>
    /// Adds nothing to the base end-of-animation handling.
    /// </summary>
    public override void AnimationSettingToEnd()
    {
        base.AnimationSettingToEnd();
    }
}
