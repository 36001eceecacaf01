using UnityEngine;

/// <summary>
/// One saved point of a ghost run (SaveInfo.ghostInfoSaveList): which object, where and how it
/// was turned.
/// </summary>
[System.Serializable]
public class SaveObjInfo
{
    public string objName;
    public Vector3 position;
    public Quaternion rotation;

    public SaveObjInfo()
    {
    }

    public SaveObjInfo(GameObject obj)
    {
        objName = obj.name;
        position = obj.transform.position;
        rotation = obj.transform.rotation;
    }
}
