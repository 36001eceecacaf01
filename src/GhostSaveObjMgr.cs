using UnityEngine;

/// <summary>
/// Beside DownHillRider on the race scene's hub object: the ghost data of the race, cleared when the
/// scene is left (title, home or the multiplayer setting scene).
/// </summary>
public class GhostSaveObjMgr : MonoBehaviour
{
    public void ClearGhostData()
    {
        GhostColliderObjMgr.Clear_GhostColliderData();
    }
}
