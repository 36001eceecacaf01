using UnityEngine;

/// <summary>
/// The race camera of one player (CamBasePos.ownFlexibleCam). CameraMgr shares the screen between
/// the players' cameras (FlexibleCameraSetRect); its offset from the rider changes while jumping.
/// </summary>
[RequireComponent(typeof(Camera))]
public class FlexibleCamera : MonoBehaviour
{
    public PlayerNum playerNum;

    private Camera cam;

    public Camera Get_Camera
    {
        get
        {
            if (cam == null)
            {
                cam = GetComponent<Camera>();
            }
            return cam;
        }
    }

    // 화면 영역 (뷰포트 비율)
    public void Set_Rect(Rect rect)
    {
        Get_Camera.rect = rect;
    }
}
