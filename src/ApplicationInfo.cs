/*
 * Serializable holder for one integer file-system version code. The constructor sets it to zero,
 * and the methods set it, read it or compare it for equality with a given code.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ApplicationInfo
{
    // app version
    public int appFileSystemVersionCode;

    public ApplicationInfo()
    {
        appFileSystemVersionCode = 0;
    }

    public void Set_AppSystemVersion(int version)
    {
        appFileSystemVersionCode = version;
    }
    public int Get_FileSystemVersionCode()
    {
        return appFileSystemVersionCode;
    }
    public bool Check_FileSystemVersionCode(int check)
    {
        return appFileSystemVersionCode == check;
    }
}
