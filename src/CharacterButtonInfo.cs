/*
 * Gathers the menu buttons a character can use into four dictionaries keyed by button type:
 * street, home, office (work) and gym. The constructor fills the street buttons from fixed values
 * for three characters. Then, if a CharacterDB exists, it turns each room's TaskData entries into
 * HomeTaskInfo records using that room's TableManager lookups, and adds one reinforce button per
 * room. Callers read a whole room through Get_ButtonListByRoomType or one button through
 * Get_HomeTaskInfo. HomeTaskInfo holds one button's display data, the TaskData that carries its
 * count, and an optional HomeMenuBT that is refreshed when the count changes.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class CharacterButtonInfo
{
    public int i_Level;
    public int i_Point;
    public Dictionary<HOME_BT_TYPE, HomeTaskInfo> dicStreetButton = new Dictionary<HOME_BT_TYPE, HomeTaskInfo>();
    public Dictionary<HOME_BT_TYPE, HomeTaskInfo> dicHomeButton = new Dictionary<HOME_BT_TYPE, HomeTaskInfo>();
    public Dictionary<HOME_BT_TYPE, HomeTaskInfo> dicWorkButton = new Dictionary<HOME_BT_TYPE, HomeTaskInfo>();
    public Dictionary<HOME_BT_TYPE, HomeTaskInfo> dicGymButton = new Dictionary<HOME_BT_TYPE, HomeTaskInfo>();

    public CharacterButtonInfo(KEY_CHARACTER_LIST eName)
    {
        // Only these three characters get street buttons; for any other character dicStreetButton
        // stays empty. These entries use the five-argument constructor, so their taskInfo stays
        // null.
        if (eName == KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE || eName == KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA || eName == KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE)
        {
            dicStreetButton.Add(HOME_BT_TYPE.STREET_RACE, new HomeTaskInfo(1, "co_Street_Go", "Button_Race", HOME_BT_TYPE.STREET_RACE, KEY_ANIM_LIST.KEY_STREET_CAR));
            dicStreetButton.Add(HOME_BT_TYPE.STREET_FREERACE, new HomeTaskInfo(1, "Icon_FreeStyle", "Button_JustRace", HOME_BT_TYPE.STREET_FREERACE, KEY_ANIM_LIST.KEY_STREET_CAR));
            dicStreetButton.Add(HOME_BT_TYPE.STREET_WORLDGRANDPRIX, new HomeTaskInfo(1, "co_Street_World", "Button_WorldGrand", HOME_BT_TYPE.STREET_WORLDGRANDPRIX, KEY_ANIM_LIST.NONE));
            dicStreetButton.Add(HOME_BT_TYPE.STREET_CUSTOM_SKILL, new HomeTaskInfo(1, "co_Street_GameMode", "Button_Skill", HOME_BT_TYPE.STREET_CUSTOM_SKILL, KEY_ANIM_LIST.NONE));
            dicStreetButton.Add(HOME_BT_TYPE.STREET_REINFORCE, new HomeTaskInfo(1, "co_Street_Inven", "Button_Inventory", HOME_BT_TYPE.STREET_REINFORCE, KEY_ANIM_LIST.KEY_STREET_STORAGE));
            dicStreetButton.Add(HOME_BT_TYPE.STREET_BUY, new HomeTaskInfo(1, "co_Street_Shop", "Button_Shop", HOME_BT_TYPE.STREET_BUY, KEY_ANIM_LIST.KEY_STREET_BUY));
        }

        CharacterDB charDB = ItemDB.Get_CharacterDB();
        // Without a CharacterDB the constructor stops here. The home, office and gym dictionaries
        // then stay empty, with no reinforce buttons either.
        if (charDB == null)
        {
            return;
        }

        // index counts every task that has table data, including tasks dropped below as
        // duplicates. For tasks A, B (same button type as A) and C, A gets 1, B is dropped, and C
        // gets taskInfoIdx 3.
        int index = 1;
        foreach (KeyValuePair<int, TaskData> pair in charDB.Get_TaskData(HOME_ROOM.HOME_ROOM))
        {
            CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(pair.Value.Get_TaskIdx());
            // A task with no row in the character task table is skipped without advancing index.
            if (taskData == null)
            {
                continue;
            }

            HomeTaskInfo info = new HomeTaskInfo();
            info.iAbleLevel = taskData.iAppearLv;
            info.sIcon = TableManager.GetInstance().Get_HomeTaskIcon(taskData.iTaskTpye);
            info.sName = TableManager.GetInstance().Get_HomeTaskName(taskData.iTaskTpye);
            info.eBtType = TableManager.GetInstance().Get_HomeTaskBtnType(taskData.iTaskTpye);
            info.ePlayAnim = TableManager.GetInstance().Get_HomeTaskAnim(taskData.iTaskTpye);
            info.eRoom = TableManager.GetInstance().Get_Room(taskData.iTaskTpye);
            info.taskInfo = pair.Value;
            info.Get_TaskData().taskIdList = pair.Value.taskIdList;
            info.taskInfoIdx = index;

            // When two tasks map to the same button type, the first in enumeration order keeps the
            // slot.
            if (!dicHomeButton.ContainsKey(info.eBtType))
            {
                dicHomeButton.Add(info.eBtType, info);
            }
            index++;
        }

        // The reinforce entry is added after the loop, so a task whose table button type is
        // already HOME_REINFORCE keeps that slot. TaskData(0) gives this entry a non-null
        // taskInfo, unlike the street entries.
        HomeTaskInfo homeReinforce = new HomeTaskInfo();
        homeReinforce.iAbleLevel = 1;
        homeReinforce.sIcon = "reinforce";
        homeReinforce.sName = "reinforce";
        homeReinforce.eBtType = HOME_BT_TYPE.HOME_REINFORCE;
        homeReinforce.ePlayAnim = KEY_ANIM_LIST.NONE;
        homeReinforce.eRoom = HOME_ROOM.HOME_ROOM;
        homeReinforce.taskInfo = new TaskData(0);
        if (!dicHomeButton.ContainsKey(homeReinforce.eBtType))
        {
            dicHomeButton.Add(homeReinforce.eBtType, homeReinforce);
        }

        // The office and gym loops repeat the home pattern with their own table lookups. Each
        // restarts index at 1 and fills its own dictionary before adding its reinforce entry.
        index = 1;
        foreach (KeyValuePair<int, TaskData> pair in charDB.Get_TaskData(HOME_ROOM.OFFICE_ROOM))
        {
            CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(pair.Value.Get_TaskIdx());
            if (taskData == null)
            {
                continue;
            }

            HomeTaskInfo info = new HomeTaskInfo();
            info.iAbleLevel = taskData.iAppearLv;
            info.sIcon = TableManager.GetInstance().Get_OfficeTaskIcon(taskData.iTaskTpye);
            info.sName = TableManager.GetInstance().Get_OfficeTaskName(taskData.iTaskTpye);
            info.eBtType = TableManager.GetInstance().Get_OfficeTaskBtnType(taskData.iTaskTpye);
            info.ePlayAnim = TableManager.GetInstance().Get_OfficeTaskAnim(taskData.iTaskTpye);
            info.eRoom = TableManager.GetInstance().Get_Room(taskData.iTaskTpye);
            info.taskInfo = pair.Value;
            info.Get_TaskData().taskIdList = pair.Value.taskIdList;
            info.taskInfoIdx = index;

            if (!dicWorkButton.ContainsKey(info.eBtType))
            {
                dicWorkButton.Add(info.eBtType, info);
            }
            index++;
        }

        HomeTaskInfo workReinforce = new HomeTaskInfo();
        workReinforce.iAbleLevel = 1;
        workReinforce.sIcon = "reinforce";
        workReinforce.sName = "reinforceWork";
        workReinforce.eBtType = HOME_BT_TYPE.OFFICE_REINFORCE;
        workReinforce.ePlayAnim = KEY_ANIM_LIST.NONE;
        workReinforce.eRoom = HOME_ROOM.OFFICE_ROOM;
        workReinforce.taskInfo = new TaskData(0);
        if (!dicWorkButton.ContainsKey(workReinforce.eBtType))
        {
            dicWorkButton.Add(workReinforce.eBtType, workReinforce);
        }

        index = 1;
        foreach (KeyValuePair<int, TaskData> pair in charDB.Get_TaskData(HOME_ROOM.GYM_ROOM))
        {
            CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(pair.Value.Get_TaskIdx());
            if (taskData == null)
            {
                continue;
            }

            HomeTaskInfo info = new HomeTaskInfo();
            info.iAbleLevel = taskData.iAppearLv;
            info.sIcon = TableManager.GetInstance().Get_GymTaskIcon(taskData.iTaskTpye);
            info.sName = TableManager.GetInstance().Get_GymTaskName(taskData.iTaskTpye);
            info.eBtType = TableManager.GetInstance().Get_GymTaskBtnType(taskData.iTaskTpye);
            info.ePlayAnim = TableManager.GetInstance().Get_GymTaskAnim(taskData.iTaskTpye);
            info.eRoom = TableManager.GetInstance().Get_Room(taskData.iTaskTpye);
            info.taskInfo = pair.Value;
            info.Get_TaskData().taskIdList = pair.Value.taskIdList;
            info.taskInfoIdx = index;

            if (!dicGymButton.ContainsKey(info.eBtType))
            {
                dicGymButton.Add(info.eBtType, info);
            }
            index++;
        }

        HomeTaskInfo gymReinforce = new HomeTaskInfo();
        gymReinforce.iAbleLevel = 1;
        gymReinforce.sIcon = "reinforce";
        gymReinforce.sName = "reinforceGym";
        gymReinforce.eBtType = HOME_BT_TYPE.GYM_REINFORCE;
        gymReinforce.ePlayAnim = KEY_ANIM_LIST.NONE;
        gymReinforce.eRoom = HOME_ROOM.GYM_ROOM;
        gymReinforce.taskInfo = new TaskData(0);
        if (!dicGymButton.ContainsKey(gymReinforce.eBtType))
        {
            dicGymButton.Add(gymReinforce.eBtType, gymReinforce);
        }
    }

    /// <summary>
    /// Only the home, office and gym rooms map to a dictionary, and any other value returns null.
    /// Street buttons are reachable only through Get_HomeTaskInfo.
    /// </summary>
    public Dictionary<HOME_BT_TYPE, HomeTaskInfo> Get_ButtonListByRoomType(HOME_ROOM type)
    {
        if (type == HOME_ROOM.HOME_ROOM)
        {
            return dicHomeButton;
        }
        if (type == HOME_ROOM.OFFICE_ROOM)
        {
            return dicWorkButton;
        }
        if (type == HOME_ROOM.GYM_ROOM)
        {
            return dicGymButton;
        }
        return null;
    }

    /// <summary>
    /// Searches street, home, office and gym in that order and returns the first match. Returns
    /// null when no dictionary holds the type.
    /// </summary>
    public HomeTaskInfo Get_HomeTaskInfo(HOME_BT_TYPE type)
    {
        if (dicStreetButton.ContainsKey(type))
        {
            return dicStreetButton[type];
        }
        if (dicHomeButton.ContainsKey(type))
        {
            return dicHomeButton[type];
        }
        if (dicWorkButton.ContainsKey(type))
        {
            return dicWorkButton[type];
        }
        if (dicGymButton.ContainsKey(type))
        {
            return dicGymButton[type];
        }
        return null;
    }
}

[System.Serializable]
public class HomeTaskInfo
{
    public int iAbleLevel;
    public string sIcon;
    public string sName;
    public HOME_BT_TYPE eBtType;
    public KEY_ANIM_LIST ePlayAnim;
    public HOME_ROOM eRoom;
    /// <summary>
    /// Set only for entries built from TaskData or for reinforce entries. The count methods and
    /// Get_TaskUID need it to be non-null.
    /// </summary>
    public TaskData taskInfo;
    public int taskInfoIdx;
    /// <summary>
    /// Optional. Set_CountChange and Refresh_Button touch the button only when this is set.
    /// </summary>
    public HomeMenuBT myBt;

    public HomeTaskInfo()
    {
    }

    public HomeTaskInfo(int level, string iconName, string buttonName, HOME_BT_TYPE type, KEY_ANIM_LIST anim)
    {
        iAbleLevel = level;
        sIcon = iconName;
        sName = buttonName;
        eBtType = type;
        ePlayAnim = anim;
    }

    public int Get_TaskUID()
    {
        return Get_TaskData().iCurTaskID;
    }

    /// <summary>
    /// Returns 0 when there is no TaskData. Otherwise it looks up the task's table row by its index
    /// and returns the id of the resource the task uses, so that row must exist.
    /// </summary>
    public int Get_TaskUseResourceID()
    {
        if (Get_TaskData() == null)
        {
            return 0;
        }

        CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(Get_TaskData().Get_TaskIdx());
        return taskData.iUseResourceID;
    }

    /// <summary>
    /// Same lookup as Get_TaskUseResourceID, but returns the amount instead of the id; also 0
    /// without TaskData.
    /// </summary>
    public int Get_TaskUseResourceVal()
    {
        if (Get_TaskData() == null)
        {
            return 0;
        }

        CharacterTaskData taskData = TableManager.GetInstance().GetCharTaskData(Get_TaskData().Get_TaskIdx());
        return taskData.iUseResourceVal;
    }

    public HOME_BT_TYPE Get_ButtonType()
    {
        return eBtType;
    }

    public bool Check_ButtonType(HOME_BT_TYPE type)
    {
        return eBtType == type;
    }

    public KEY_ANIM_LIST Get_CharacterAni()
    {
        return ePlayAnim;
    }

    public HOME_ROOM Get_Room()
    {
        return eRoom;
    }

    public bool Check_ReinforceButton()
    {
        return eBtType == HOME_BT_TYPE.GYM_REINFORCE || eBtType == HOME_BT_TYPE.HOME_REINFORCE || eBtType == HOME_BT_TYPE.STREET_REINFORCE || eBtType == HOME_BT_TYPE.OFFICE_REINFORCE;
    }

    /// <summary>
    /// The button is usable when the character's level is at least iAbleLevel; level 5 passes for
    /// iAbleLevel 5 but not for 6.
    /// </summary>
    public bool Check_TaskLevel()
    {
        return ItemDB.Get_CharacterDB().Get_Level() >= iAbleLevel;
    }

    public TaskData Get_TaskData()
    {
        return taskInfo;
    }

    /// <summary>
    /// The count is applied first so the bound button refreshes with the new value; the item DB is
    /// saved last.
    /// </summary>
    public void Set_CountChange(int amount)
    {
        taskInfo.Set_Count(amount);
        if (myBt != null)
        {
            myBt.Progress_RefreshTaskCounts();
        }
        ItemDB.Progress_Save();
    }

    public int Get_Count()
    {
        return taskInfo.Get_Count();
    }

    /// <summary>
    /// Refreshes both the task count and the gym count on the bound button; does nothing when no
    /// button is bound.
    /// </summary>
    public void Refresh_Button()
    {
        if (myBt != null)
        {
            myBt.Progress_RefreshTaskCounts();
            myBt.Progress_RefreshGymCounts();
        }
    }
}
