/// <summary>
/// The colliders a ghost run has gone through (DownHillRider.SaveGhostColliderData), kept for the
/// run until the ghost data is cleared.
/// </summary>
public static class GhostColliderObjMgr
{
    private static SaveInfo ghostColliderInfo = new SaveInfo();

    public static void SaveGhostColliderData(UnityEngine.GameObject ghostSaveObj)
    {
        if (ghostSaveObj == null)
        {
            return;
        }

        ghostColliderInfo.ghostInfoSaveList.Add(new SaveObjInfo(ghostSaveObj));
    }

    public static void Clear_GhostColliderData()
    {
        ghostColliderInfo.ghostInfoSaveList.Clear();
    }
}
