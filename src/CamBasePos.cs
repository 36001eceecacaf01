using UnityEngine;

/// <summary>
/// The base of one player's race camera: it follows the player's rider (or, carrying the bike, the
/// runner) and holds the player's FlexibleCamera behind it, further back while jumping.
/// </summary>
public class CamBasePos : MonoBehaviour
{
    public FlexibleCamera ownFlexibleCam;

    [Header("카메라 위치 (주행 / 점프)")]
    [SerializeField] private Vector3 rideCamOffset = new Vector3(0f, 2.5f, -6f);
    [SerializeField] private Vector3 jumpCamOffset = new Vector3(0f, 4f, -9f);

    private PlayerNum playerNum = PlayerNum.Player_Num_None;
    private Transform target;
    private bool isJumpCam;

    public void InitCamBasePos(PlayerNum num)
    {
        playerNum = num;
        isJumpCam = false;

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Follows the rider on the bike, or the runner carrying it.
    /// </summary>
    public void SetTarget(RideMode mode)
    {
        PlayerRaceData data = DownHillRider.Instance.GetPlayerData(playerNum);
        if (data == null)
        {
            return;
        }

        if (mode == RideMode.RideBike)
        {
            target = data.GetRider != null ? data.GetRider.transform : null;
        }
        else
        {
            target = data.GetRunner != null ? data.GetRunner.transform : null;
        }

        Follow();
    }

    public void SetJumpCam(bool check)
    {
        isJumpCam = check;
    }

    void LateUpdate()
    {
        Follow();
    }

    private void Follow()
    {
        if (target == null)
        {
            return;
        }

        transform.position = target.position;
        transform.rotation = Quaternion.Euler(0f, target.eulerAngles.y, 0f);

        if (ownFlexibleCam != null)
        {
            ownFlexibleCam.transform.localPosition = isJumpCam ? jumpCamOffset : rideCamOffset;
        }
    }
}
