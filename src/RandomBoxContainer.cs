using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A character's random boxes in their street slots, in slot order (slot 0 first), with the state of
/// each: locked, counting down or ready. Only one box counts down at a time. CharacterDB keeps it in
/// step with the box ids it holds (randomBoxList, filled by the race and the shop) and saves it.
/// </summary>
[System.Serializable]
public class RandomBoxContainer
{
    [SerializeField] private List<RandomBox> boxList = new List<RandomBox>();

    /// <summary>
    /// No other box is counting down, so a locked box can start its countdown. A box that is ready
    /// but not opened yet does not block.
    /// </summary>
    public bool Check_CanUnlock()
    {
        for (int i = 0; i < boxList.Count; i++)
        {
            if (boxList[i].Check_IsOpening() && !boxList[i].Check_OpenFinish())
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Unlocks a held box: its countdown starts and is saved. Refused while another box counts down.
    /// </summary>
    public void Process_OpeningBox(RandomBox randomBox)
    {
        if (randomBox == null || !boxList.Contains(randomBox) || randomBox.Check_IsOpening() || !Check_CanUnlock())
        {
            return;
        }

        randomBox.Set_Opening();
        ItemDB.Progress_Save();
    }

    #region CharacterDB 용

    internal List<RandomBox> Get_BoxList()
    {
        return boxList;
    }

    /// <summary>
    /// Lines the slots up with the held box ids: the boxes that still match keep their state, the
    /// rest are made again locked.
    /// </summary>
    internal void Refresh_Boxes(List<int> boxIDs)
    {
        int same = 0;
        while (same < boxList.Count && same < boxIDs.Count && boxList[same] != null && boxList[same].Get_BoxID() == boxIDs[same])
        {
            same++;
        }

        if (boxList.Count > same)
        {
            boxList.RemoveRange(same, boxList.Count - same);
        }
        for (int i = same; i < boxIDs.Count; i++)
        {
            boxList.Add(new RandomBox(boxIDs[i]));
        }
    }

    internal void Remove_Box(int index)
    {
        boxList.RemoveAt(index);
    }

    #endregion
}
