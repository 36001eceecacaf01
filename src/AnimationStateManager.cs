/*
 * Drives per-state visual effects and sounds for the three home-scene characters from the
 * Animator. On entering a state it caches whichever character component sits on the animator's
 * object, clears leftover effects and fires effects and sounds picked by matching the state's
 * name. On exit it plays a completion sound picked by the state's tag, sends the animation-end
 * notification and destroys every tracked effect. The character fields are overwritten on entry
 * but never reset to null, so they carry over between states on the same behaviour instance. Sound
 * goes through the shared SoundMgr singleton's audio source, and SteveOnTv lets outside code add
 * one more effect while the TV state is running.
 */
using UnityEngine;

public class AnimationStateManager : StateMachineBehaviour
{
    // 캐릭터 모션 중 발생하는 이펙트
    EffectObj effectObj01;
    EffectObj effectObj02;
    /// <summary>
    /// The three slots hold the effects that are currently alive. effectObj03 is filled only by the
    /// Marie trampoline and Syneza TV states, and OnStateEnter clears only the first two slots, so
    /// the third is released only in OnStateExit.
    /// </summary>
    EffectObj effectObj03;

    /// <summary>
    /// These serialized references get overwritten in OnStateEnter from the animator's own
    /// components, so values set in the Inspector do not survive the first state entry.
    /// </summary>
    [SerializeField]
    SteveCharacter steveCharacter;
    [SerializeField]
    MarieCharacter marieCharacter;
    [SerializeField]
    SynezaCharacter synezaCharacter;
    
    // 캐릭터 모션 중 발생하는 사운드
    SoundMgr soundMgr;

    /// <summary>
    /// The order matters here: the pedicure check first, then caching the character, then the
    /// SoundMgr guard, then clearing the old effects, then firing the new ones. If the guard
    /// returns early, the previous effects stay alive and no new ones fire.
    /// </summary>
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // 로비에서만 마리 신발 벗기가 되야함
        if(stateInfo.IsName("ma_home_pedicure_001") &&
             GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE) == true)
        {
            // The pedicure check reads the entered state by name from stateInfo.
            marieCharacter = animator.GetComponent<MarieCharacter>();

            // GetComponent gives null when the animator's object has no MarieCharacter, so a Steve
            // or Syneza animator entering this state leaves the shoes alone.
            if(marieCharacter != null)
            {
                marieCharacter.TakeOffShose();
            }
        }

        // 스티브
        if (animator.GetComponent<CharacterBase>() is SteveCharacter) { steveCharacter = animator.GetComponent<SteveCharacter>(); }
        // 마리
        else if (animator.GetComponent<CharacterBase>() is MarieCharacter) { marieCharacter = animator.GetComponent<MarieCharacter>(); }
        // 비토
        else if (animator.GetComponent<CharacterBase>() is SynezaCharacter) { synezaCharacter = animator.GetComponent<SynezaCharacter>(); }

        // Every Progress_ method below uses this cached reference without checking it again, which
        // is why the null return comes before any of them can run.
        soundMgr = SoundMgr.Instance;

        if(soundMgr == null) { return; }
        
        // 이전에 발생했던 이펙트는 초기화 시킴
        if (effectObj01 != null)
        {
            // The slot is nulled right after DeadSelf so that OnStateExit or a later entry does
            // not call DeadSelf on the same effect a second time.
            effectObj01.DeadSelf();
            effectObj01 = null;
        }
        if (effectObj02 != null)
        {
            effectObj02.DeadSelf();
            effectObj02 = null;
        }

        // Only one branch runs: if steveCharacter is still set from an earlier state, a Marie or
        // Syneza animator on the same behaviour never reaches its own branch.
        if (steveCharacter != null)
        {
            Progress_SteveEffect(stateInfo);
        }
        else if (marieCharacter != null)
        {
            Progress_MarieEffect(stateInfo);
        }
        else if (synezaCharacter != null)
        {
            Progress_SynezaEffect(stateInfo);
        }
    }

    /// <summary>
    /// This method has two separate chains: the gym chain, then a home/office chain that starts
    /// with a fresh if. Both are checked, but the state names are all different, so at most one
    /// branch fires. Running and cycle replace the audio source's clip and loop it; the other
    /// states layer a one-shot on top of whatever is playing.
    /// </summary>
    void Progress_SteveEffect(AnimatorStateInfo stateInfo)
    {
        // 스티브 러닝
        if (stateInfo.IsName("st_gym_running_001"))
        {
            // The head effect goes on steveCharacter.effBipHead and the second effect on the
            // character's root GameObject, each with a zero offset.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_ST_GYM_RUNNING_01, steveCharacter.effBipHead, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_ST_GYM_RUNNING_02, steveCharacter.gameObject, Vector3.zero);

            // Setting clip and loop and then calling Play replaces whatever the shared source was
            // playing. The loop stays on until Progress_AnimFinishSound turns it off for a
            // Gym-tagged state.
            soundMgr.myAudio.clip = soundMgr.steminaSound;
            soundMgr.myAudio.loop = true;
            
            soundMgr.myAudio.Play();
        }
        // 스티브 레그프레스
        else if (stateInfo.IsName("st_gym_legpress_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_ST_GYM_LEGPRESS_01, steveCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_ST_GYM_LEGPRESS_02, steveCharacter.gameObject, Vector3.zero);
        }
        // 스티브 사이클
        else if (stateInfo.IsName("st_gym_cycle_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_ST_GYM_CYCLE, steveCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.clip = soundMgr.cyclesSound;
            soundMgr.myAudio.loop = true;

            soundMgr.myAudio.Play();
        }
        // 스티브 트램펄린
        else if (stateInfo.IsName("st_gym_trampolin_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_ST_TRAMPOLINE, steveCharacter.gameObject, Vector3.zero);
            
            // PlayOneShot uses the same source but leaves its clip and loop flag alone, so any
            // looping clip keeps going underneath.
            soundMgr.myAudio.PlayOneShot(soundMgr.trampolineSoundST);
        }
        // 스티브 벤치프레스
        else if (stateInfo.IsName("st_gym_benchpress_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_BENCHPRESS_01, steveCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_BENCHPRESS_02, steveCharacter.gameObject, Vector3.zero);
        }

        // 스티브 TV 보기
        if (stateInfo.IsName("st_home_tv_001"))
        {
            // This fires the TV_02 effect; SteveOnTv can later place the TV_01 effect into
            // effectObj02, which OnStateExit also clears.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_ST_HOME_TV_02, steveCharacter.gameObject, Vector3.zero);
        }
        // 스티브 RC카 조종
        else if (stateInfo.IsName("st_home_rc_001"))
        {
            // Sound only: no effect slot is filled, so the slots cleared on entry stay null for
            // this state.
            soundMgr.myAudio.PlayOneShot(soundMgr.rcCarST);
        }
        // 스티브 음악 듣기
        else if (stateInfo.IsName("st_home_music_001"))
        {
            // This effect is attached to steveCharacter.effectDummy rather than the head or the
            // root object.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_ST_MUSIC, steveCharacter.effectDummy, Vector3.zero);
        }
        // 스티브 단잠
        else if (stateInfo.IsName("st_home_sleep_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_ST_SLEEP, steveCharacter.effBipHead, Vector3.zero);
        }
        // 스티브 드론
        else if (stateInfo.IsName("st_home_drone_001"))
        {
            soundMgr.myAudio.PlayOneShot(soundMgr.dronST);
        }

        // 스티브 메모
        else if (stateInfo.IsName("st_office_notebook_001"))
        {
            soundMgr.myAudio.PlayOneShot(soundMgr.dailyWorkST);
        }
        // 스티브 전화
        else if (stateInfo.IsName("st_office_cellphone_001"))
        {
            // Unlike the other one-shots, this one goes through SoundMgr's own PlayOneShot method
            // instead of calling myAudio directly.
            soundMgr.PlayOneShot(soundMgr.steve_Office_Phone);
        }
        // 스티브 아이디어
        else if (stateInfo.IsName("st_office_golf_001"))
        {
            soundMgr.myAudio.PlayOneShot(soundMgr.ideaWorkST);
        }
        // 스티브 영상회의
        else if (stateInfo.IsName("st_office_meeting_001"))
        {
            soundMgr.myAudio.PlayOneShot(soundMgr.videoMeetingST);
        }
    }
    /// <summary>
    /// This is a single else-if chain, so at most one branch fires. Trampoline is the only Marie
    /// state that fills all three effect slots, with one effect on the root and one on each hand.
    /// </summary>
    void Progress_MarieEffect(AnimatorStateInfo stateInfo)
    {
        // 마리 러닝
        if (stateInfo.IsName("ma_gym_running_001"))
        {
            // Same head-plus-root layout and looping stamina sound as Steve's running, using the
            // MA effect types.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_GYM_RUNNING_01, marieCharacter.effBipHead, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_GYM_RUNNING_02, marieCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.clip = soundMgr.steminaSound;
            soundMgr.myAudio.loop = true;

            soundMgr.myAudio.Play();
        }
        // 마리 레그프레스
        else if (stateInfo.IsName("ma_gym_legpress_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_GYM_LEGPRESS_01, marieCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_GYM_LEGPRESS_02, marieCharacter.gameObject, Vector3.zero);
        }
        // 마리 사이클
        else if (stateInfo.IsName("ma_gym_cycle_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_GYM_CYCLE, marieCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.clip = soundMgr.cyclesSound;
            soundMgr.myAudio.loop = true;

            soundMgr.myAudio.Play();
        }
        // 마리 트램펄린
        else if (stateInfo.IsName("ma_gym_trampolin_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_TRAMPOLINE, marieCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_TRAMPOLINE_L, marieCharacter.effBipHandL, Vector3.zero);
            // This third effect outlives the next OnStateEnter, because entry clears only slots 01
            // and 02. It is destroyed in OnStateExit.
            effectObj03 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_TRAMPOLINE_R, marieCharacter.effBipHandR, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.trampolineSoundMA);
        }
        // 마리 벤치프레스
        else if (stateInfo.IsName("ma_gym_benchpress_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_BENCHPRESS_01, marieCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_BENCHPRESS_02, marieCharacter.gameObject, Vector3.zero);
        }

        // 마리 사진 촬영
        else if (stateInfo.IsName("ma_office_photographic_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_OFFICE_PHOTOGRAPHIC, marieCharacter.gameObject, Vector3.zero);
            soundMgr.myAudio.PlayOneShot(soundMgr.photographicMA);
        }
        // 마리 재단
        else if (stateInfo.IsName("ma_office_scissoring_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_OFFICE_SCISSORING_01, marieCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_OFFICE_SCISSORING_02, marieCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.clothCutMA);
        }
        // 마리 다림질
        else if (stateInfo.IsName("ma_office_iron_001"))
        {
            // The iron effect is attached to the left hand rather than the root object.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_OFFICE_IRON, marieCharacter.effBipHandL, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.ironingMA);
        }
        // 마리 옷 수선
        else if (stateInfo.IsName("ma_office_mend_001"))
        {
            soundMgr.myAudio.PlayOneShot(soundMgr.sewingMA);
        }

        // 마리 단잠
        else if (stateInfo.IsName("ma_home_sleep_001"))
        {
            // The sleep effect is also attached to effBipHandL.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_MA_SLEEP, marieCharacter.effBipHandL, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.sleepMA);
        }
        // 마리 장난감 놀이
        else if (stateInfo.IsName("ma_home_catplay_001"))
        {
            soundMgr.myAudio.PlayOneShot(soundMgr.catPlayMA);
        }
    }
    /// <summary>
    /// This is a single else-if chain over the gym, kitchen and home states. The running and cycle
    /// branches turn on the looping audio; every other branch uses a one-shot or no sound at all.
    /// </summary>
    void Progress_SynezaEffect(AnimatorStateInfo stateInfo)
    {
        // 비토 러닝
        if (stateInfo.IsName("de_gym_running_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_GYM_RUNNING_01, synezaCharacter.effBipHead, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_GYM_RUNNING_02, synezaCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.clip = soundMgr.steminaSound;
            soundMgr.myAudio.loop = true;

            soundMgr.myAudio.Play();
        }
        // 비토 레그프레스
        else if (stateInfo.IsName("de_gym_legpress_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_GYM_LEGPRESS_01, synezaCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_GYM_LEGPRESS_02, synezaCharacter.gameObject, Vector3.zero);
        }
        // 비토 사이클
        else if (stateInfo.IsName("de_gym_cycle_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_GYM_CYCLE, synezaCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.clip = soundMgr.cyclesSound;
            soundMgr.myAudio.loop = true;

            soundMgr.myAudio.Play();
        }
        // 비토 트램펄린
        else if (stateInfo.IsName("de_gym_trampolin_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_TRAMPOLINE, synezaCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.trampolineSoundDE);
        }
        // 비토 벤치프레스
        else if (stateInfo.IsName("de_gym_benchpress_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_BENCHPRESS_01, synezaCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_BENCHPRESS_02, synezaCharacter.gameObject, Vector3.zero);
        }

        // 비토 칼 가꾸기
        else if(stateInfo.IsName("de_kitchen_repair_001"))
        {
            // Knife repair attaches its effect to the right hand.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_REPAIR, synezaCharacter.effBipHandR, Vector3.zero);
            soundMgr.myAudio.PlayOneShot(soundMgr.knifeRepairDE);
        }
        // 비토 재료 자르기
        else if (stateInfo.IsName("de_kitchen_cut_001"))
        {
            Debug.Log("playEFEFSFEEFEFEF");
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_CUT_01, synezaCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_CUT_02, synezaCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.slicingVegetablesDE);
        }
        // 비토 스프 조리
        else if (stateInfo.IsName("de_kitchen_soup_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_SOUP_01, synezaCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_SOUP_02, synezaCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.cookingSoupDE);
        }
        // 비토 파스타 조리
        else if (stateInfo.IsName("de_kitchen_cook_001"))
        {
            // The pasta effect is attached to the left hand.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_COOK, synezaCharacter.effBipHandL, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.cookingPastaDE);
        }
        // 비토 주스 제조
        else if (stateInfo.IsName("de_kitchen_blender_001"))
        {
            soundMgr.myAudio.PlayOneShot(soundMgr.juicingDE);
        }
        // 비토 요리 세팅
        else if (stateInfo.IsName("de_kitchen_plating_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_PLATING_01, synezaCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_KITCHEN_PLATING_02, synezaCharacter.gameObject, Vector3.zero);
        }

        // 비토 TV 보기
        else if (stateInfo.IsName("de_home_tv_001"))
        {
            // TV is the only Syneza state that fills all three effect slots, all of them on the
            // root object.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_HOME_TV_01, synezaCharacter.gameObject, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_HOME_TV_02, synezaCharacter.gameObject, Vector3.zero);
            effectObj03 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_HOME_TV_03, synezaCharacter.gameObject, Vector3.zero);
        }
        // 비토 단잠
        else if (stateInfo.IsName("de_home_sleep_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_HOME_SLEEP, synezaCharacter.gameObject, Vector3.zero);
            soundMgr.myAudio.PlayOneShot(soundMgr.sleepDE);
        }
        // 비토 배달음식
        else if (stateInfo.IsName("de_home_food_001"))
        {
            // The first food effect goes on the left hand and the second on the root object.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_HOME_FOOD_01, synezaCharacter.effBipHandL, Vector3.zero);
            effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_HOME_FOOD_02, synezaCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.eatDeliveryCoolDE);
        }
        // 비토 우쿨렐레
        else if (stateInfo.IsName("de_home_ukulele_001"))
        {
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_HOME_UKULELE, synezaCharacter.gameObject, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.ukuleleDE);
        }
        // 비토 꽃관리
        else if (stateInfo.IsName("de_home_spray_001"))
        {
            // The spray effect goes on the right hand.
            effectObj01 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_DE_HOME_SPRAY, synezaCharacter.effBipHandR, Vector3.zero);

            soundMgr.myAudio.PlayOneShot(soundMgr.flowerManageDE);
        }
        // 비토 농구
        else if (stateInfo.IsName("de_home_basketball_001"))
        {
            soundMgr.myAudio.PlayOneShot(soundMgr.basketBallDE);
        }
    }

    /// <summary>
    /// Each non-null character field makes its own call, so when more than one character is cached
    /// the tag-based completion sound plays once per cached field. The effect cleanup below runs
    /// whether or not any character is cached.
    /// </summary>
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // 애니메이션 끝났을 때 나오는 짧은 사운드들
        if (steveCharacter)
        {
            // Progress_AnimFinishSound reads the soundMgr field cached in OnStateEnter to stop the
            // looping audio.
            Progress_AnimFinishSound(stateInfo);
        }
        if (synezaCharacter)
        {
            Progress_AnimFinishSound(stateInfo);
        }
        if (marieCharacter)
        {
            Progress_AnimFinishSound(stateInfo);
        }

        // 캐릭터 스킬 버튼 제어 델리게이트
        if (steveCharacter != null || marieCharacter != null || synezaCharacter != null)
        {
            // This sends a null first argument and KEY_ANIM_LIST.NONE. Since the fields persist,
            // it fires on every state exit once any character has been cached.
            DelegateEvent.NotifyPlayCharacterAnimationEnd(null, KEY_ANIM_LIST.NONE);
        }

        // 이펙트 지우기
        if (effectObj01 != null)
        {
            // All three slots are destroyed and nulled, so no effect outlives the state it was
            // fired for, including one added by SteveOnTv.
            effectObj01.DeadSelf();
            effectObj01 = null;
        }
        if (effectObj02 != null)
        {
            effectObj02.DeadSelf();
            effectObj02 = null;
        }
        if (effectObj03 != null)
        {
            effectObj03.DeadSelf();
            effectObj03 = null;
        }
    }

    // 스티브 애니메이션 끝났을 때 사운드 플레이
    void Progress_SteveAnimFinish(AnimatorStateInfo stateInfo)
    {
        // 스티브 러닝
        if (stateInfo.IsName("st_gym_running_001"))
        {
            // All five branches play the same completeExcercise clip through the singleton, the
            // same clip Progress_AnimFinishSound plays for Gym-tagged states.
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.completeExcercise);
        }
        // 스티브 레그프레스
        else if (stateInfo.IsName("st_gym_legpress_001"))
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.completeExcercise);
        }
        // 스티브 사이클
        else if (stateInfo.IsName("st_gym_cycle_001"))
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.completeExcercise);
        }
        // 스티브 트램펄린
        else if (stateInfo.IsName("st_gym_trampolin_001"))
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.completeExcercise);
        }
        // 스티브 벤치프레스
        else if (stateInfo.IsName("st_gym_benchpress_001"))
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.completeExcercise);
        }
    }

    // 각 애니메이션 마다 끝났을때 플레이 해야 할 사운드
    void Progress_AnimFinishSound(AnimatorStateInfo stateInfo)
    {
        // 운동하는 애니메이션이 끝나면...
        if (stateInfo.IsTag("Gym"))
        {
            // loop is turned off before Stop so the running or cycle clip started on entry does
            // not play again. The tags are checked in Gym, Office, Home order, and a state without
            // any of these tags plays no completion sound.
            soundMgr.myAudio.loop = false;
            soundMgr.myAudio.Stop();
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.completeExcercise);
        }
        // 오피스에서 일하는 애니메이션이 끝나면...
        else if (stateInfo.IsTag("Office"))
        {
            // Office-tagged states get office_Task_Finish and do not stop the shared source, since
            // no office state starts a looping clip.
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.office_Task_Finish);
        }
        // 집에서 쉬는 애니 끝나면
        else if (stateInfo.IsTag("Home"))
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.restComplete);
        }
    }

    /// <summary>
    /// Outside callers use this method to add the TV_01 effect while Steve is in a state.
    /// </summary>
    public void SteveOnTv()
    {
        // Does nothing until OnStateEnter has cached a Steve component on this behaviour.
        if (steveCharacter == null)
        {
            return;
        }

        // 스티브 TV
        effectObj02 = EffectMgr.GetInstance().FireEffect(EffectMgr.EFFECT_TYPE.HOME_SCENE_ST_HOME_TV_01, steveCharacter.gameObject, Vector3.zero);
    }
}
