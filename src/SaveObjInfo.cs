using UnityEngine;

/// <summary>
/// One saved point of a ghost run (SaveInfo.ghostInfoSaveList).
/// </summary>
[System.Serializable]
public class SaveObjInfo
{
}
