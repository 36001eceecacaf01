using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RunnerAni : MonoBehaviour
{
    #region 주인공 애니 번호 상수
    /// ANI_RUNKIM_JUMP_RANDING 는  ANI_RUNKIM_JUMP 번호 다음 번호여야 한다
    public const int ANI_RUNKIM_RUN = 0;
    public const int ANI_RUNKIM_RUN_LEFT = 1;
    public const int ANI_RUNKIM_RUN_RIGHT = 2;
    public const int ANI_RUNKIM_ARRIVAL = 10;           // 비행기에서 착율할 때.
    public const int ANI_RUNKIM_JUMP = 100;
    public const int ANI_RUNKIM_JUMP_RANDING = 101;
    #endregion

    private Animator anim;
    public int aniNum;

    public GameObject playerObj;
    public Transform eventPoint;


    void Awake()
    {
        anim = GetComponent<Animator>();
    }

    // 애니 전환(숫자만으로 전환)
    public void ChangeAni(int aniNumber)
    {
        // aniNum starts at 0, the same as ANI_RUNKIM_RUN, so a first ChangeAni(0) does not set
        // runAniNum.
        if (aniNum == aniNumber)
        {
            return;
        }

        anim.SetInteger("runAniNum", aniNumber);
        aniNum = aniNumber;
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The ray runs 1 unit along world forward from eventPoint, whatever way the runner faces.
        RaycastHit hit;
        RunnerControll runControl = playerObj.GetComponent<RunnerControll>();

        // 이벤트 감지
        if (Physics.Raycast(eventPoint.position, Vector3.forward, out hit, 1f))
        {
            // Gizmo 오브젝트면 Update respawnObj
            if (hit.collider.gameObject.GetComponent<GizmoObject>() != null && runControl.respawnObj.gameObject.name != hit.collider.gameObject.name)
            {
                // This runs only for a GizmoObject whose name differs from the current respawnObj,
                // and respawnObj must already be set.
                runControl.respawnObj = hit.collider.gameObject;
            }
        }
    }

    // 애니메이션 숫자값 설정
    public void SetAniNumFloat(string paramName, float fNum)
    {
        if (anim == null)
        {
            return;
        }

        anim.SetFloat(paramName, fNum);
    }



}
