/*
 * Serializable holder whose list of SaveObjInfo entries starts out empty rather than null.
 */
using System.Collections.Generic;

[System.Serializable]
public class SaveInfo
{
    public List<SaveObjInfo> ghostInfoSaveList = new List<SaveObjInfo>();
}
