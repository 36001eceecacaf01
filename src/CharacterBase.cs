using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The base of the three home characters (SteveCharacter, SynezaCharacter, MarieCharacter): the room
/// the character is in, the walk toward a task spot (sub waypoint first, then the spot), the
/// activity flags, the animator triggers sent to the body and to the props it holds, and the parts
/// of its outfit. The subclasses decide the spots, props and outfits; HomeScene starts it with
/// Init_Character and gives it its activities through AnimationController.
/// </summary>
public class CharacterBase : MonoBehaviour
{
    // 캐릭터가 있는 방 (NONE 이면 아직 정해지지 않음)
    protected HOME_ROOM m_eRoom = HOME_ROOM.NONE;

    // 이동 목표: 보조 경유지, 행동 위치, 마지막으로 도착한 위치
    protected Transform m_PosSubMove = null;
    protected Transform m_PosMove = null;
    protected Transform m_PosEndMove = null;

    // 현재 행동 (이동 중이면 도착해서 시작할 행동)
    protected KEY_ANIM_LIST m_IsAnim = KEY_ANIM_LIST.KEY_HOME_IDLE;

    // 걷는 속도 (초당 거리)
    [SerializeField] protected float moveSpeed = 1.5f;

    // 몸의 애니메이터와, 손에 든 소품들의 애니메이터 (같이 트리거를 받음)
    protected Animator m_Animator = null;
    protected List<Animator> m_AnimatorList = new List<Animator>();
    // 손에 든 소품
    protected List<GameObject> m_AttachPartsList = new List<GameObject>();

    /// <summary>
    /// True from the start of an activity (AnimationController) until AnimationSettingToEnd.
    /// </summary>
    public bool IsCharcterAnimation { get; set; }

    /// <summary>
    /// True while a walk is in progress: set by AnimationSettingToMove, cleared by the subclass's
    /// Update when the spot is reached.
    /// </summary>
    public bool IsMoving { get; set; }

    protected virtual void Awake()
    {
        m_Animator = GetComponent<Animator>();
        m_AnimatorList.Clear();
        if (m_Animator != null)
        {
            m_AnimatorList.Add(m_Animator);
        }
    }

    /// <summary>
    /// Finds the scene props, puts on the outfit of the room and stands idle.
    /// </summary>
    public void Init_Character(HOME_ROOM eRoom)
    {
        Init_Obj();
        RoomTypeCharacterPart(eRoom);
        AnimationSettingToStart(KEY_ANIM_LIST.KEY_HOME_IDLE);
    }

    #region 서브클래스에서 정의
    // 방의 소품 찾기
    public virtual void Init_Obj()
    {
    }

    // 이동 처리
    public virtual void Update()
    {
    }

    // 방에 맞는 의상
    public virtual void RoomTypeCharacterPart(HOME_ROOM eRoom)
    {
        m_eRoom = eRoom;
    }

    // 행동 시작 (이동할지, 제자리에서 할지)
    public virtual void AnimationController(KEY_ANIM_LIST eAnim)
    {
    }

    // 행동 위치로 이동 시작
    public virtual void AnimationSettingToMove(KEY_ANIM_LIST eAnim, bool bSub)
    {
    }

    // 도착 후 행동
    public virtual void AnimationSettingToStart(KEY_ANIM_LIST eAnim)
    {
    }

    /// <summary>
    /// The activity is over: the flags are cleared and the finish idle is played. The held props
    /// stay in hand until the next activity strips them.
    /// </summary>
    public virtual void AnimationSettingToEnd()
    {
        IsCharcterAnimation = false;
        IsMoving = false;
        m_PosSubMove = null;
        CharcterAnimationStart(KeyEnum.GetKeyValue(KEY_ANIM_LIST.KEY_HOME_FINISH_IDLE));
    }
    #endregion

    #region 이동
    /// <summary>
    /// Steps toward the target at moveSpeed, facing it. Returns true while still on the way and
    /// false once there (the character is then put on the target's position and rotation).
    /// </summary>
    protected bool CharacterMove(Transform target)
    {
        if (target == null)
        {
            return false;
        }

        Vector3 toTarget = target.position - transform.position;
        toTarget.y = 0.0f;
        float step = moveSpeed * Time.deltaTime;

        if (toTarget.magnitude <= step)
        {
            Init_Transform(target);
            return false;
        }

        transform.rotation = Quaternion.LookRotation(toTarget.normalized);
        transform.position += toTarget.normalized * step;
        return true;
    }

    /// <summary>
    /// Puts the character on a spot: its position and rotation. A missing spot leaves it where it is.
    /// </summary>
    protected void Init_Transform(Transform target)
    {
        if (target == null)
        {
            return;
        }

        transform.position = target.position;
        transform.rotation = target.rotation;
    }
    #endregion

    #region 애니메이션
    /// <summary>
    /// Sets the trigger on the body and on every held prop, so they play the same activity.
    /// </summary>
    protected void CharcterAnimationStart(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return;
        }

        for (int i = 0; i < m_AnimatorList.Count; i++)
        {
            if (m_AnimatorList[i] != null)
            {
                m_AnimatorList[i].SetTrigger(key);
            }
        }
    }

    // 몸에만 트리거
    protected void AddAnimationTrigger(string key)
    {
        if (m_Animator != null && !string.IsNullOrEmpty(key))
        {
            m_Animator.SetTrigger(key);
        }
    }

    /// <summary>
    /// How far the body's current clip has played (its normalized time: 1 per loop).
    /// </summary>
    public float Get_CurrentAnimatorPlayTime()
    {
        if (m_Animator == null)
        {
            return 0.0f;
        }

        return m_Animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
    }
    #endregion

    #region 소품, 의상
    /// <summary>
    /// Puts a prop in the character's hands: a copy of the prefab at path, named name, under the
    /// character; its animators follow the character's triggers from now on.
    /// </summary>
    protected GameObject Progress_AttachParts(string path, string name)
    {
        GameObject prefab = Resources.Load<GameObject>(path);
        if (prefab == null)
        {
            Debug.LogError("CharacterBase Progress_AttachParts no prefab : " + path);
            return null;
        }

        GameObject part = Instantiate(prefab, transform);
        part.name = name;
        part.transform.localPosition = Vector3.zero;
        part.transform.localRotation = Quaternion.identity;

        m_AttachPartsList.Add(part);
        m_AnimatorList.AddRange(part.GetComponentsInChildren<Animator>(true));

        return part;
    }

    /// <summary>
    /// Takes away every held prop; only the body's animator is left.
    /// </summary>
    protected void Progress_RemoveAnimators()
    {
        for (int i = 0; i < m_AttachPartsList.Count; i++)
        {
            if (m_AttachPartsList[i] != null)
            {
                Destroy(m_AttachPartsList[i]);
            }
        }
        m_AttachPartsList.Clear();

        m_AnimatorList.Clear();
        if (m_Animator != null)
        {
            m_AnimatorList.Add(m_Animator);
        }
    }

    /// <summary>
    /// Puts on one outfit part: the skinned mesh of the part's model (FBXModels/AllModel/..._setup)
    /// on the character's bones (AssemblyCharacter), with the model's own material; eCostume is not
    /// used.
    /// </summary>
    protected void CharacterEquipmentParts(string partPath, CHARACTER_COUSTUME_LIST eCostume)
    {
        AssemblyCharacter.Process_CharacterAssembly(gameObject, partPath, gameObject.layer);
    }

    /// <summary>
    /// Puts on the street outfit: the wear the character has equipped in its data.
    /// </summary>
    protected void Progress_CharacterWearEquip(CharacterDB characterDB)
    {
        if (characterDB == null)
        {
            return;
        }

        AssemblyCharacter.Progress_WearEquip(gameObject, characterDB);
    }

    /// <summary>
    /// Takes off the whole outfit (every part's skinned mesh), room parts and street wear alike.
    /// </summary>
    protected void Progress_RemoveMeshRender()
    {
        AssemblyCharacter.To_ClearSkinnedMeshData(gameObject);
    }

    /// <summary>
    /// Takes off the outfit parts whose model name holds partName (e.g. "ma_02_f_001", the shoes).
    /// </summary>
    protected void Progress_RemoveMeshRender(string partName)
    {
        SkinnedMeshRenderer[] renderers = GetComponentsInChildren<SkinnedMeshRenderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            GameObject part = renderers[i].gameObject;
            if (part == gameObject || !part.name.Contains(partName))
            {
                continue;
            }

            part.transform.SetParent(null, false);
            Destroy(part);
        }
    }
    #endregion
}
