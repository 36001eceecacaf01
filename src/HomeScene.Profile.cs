using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The home's profile, quests and attendance: the profile popup (info, mailbox, achievements,
/// statistics, options), the daily quest panel (the day closes with the daily-finish popup when
/// every quest's reward is taken), and at the start of the day the attendance popup, which mails
/// the day's prize and then hands over to the month event.
/// </summary>
public partial class HomeScene
{
    [Header("프로필, 퀘스트, 출석")]
    [SerializeField] private ProfilePopup profilePopup;
    [SerializeField] private QuestPanel questPanel;
    [SerializeField] private AttendancePopup attendancePopup;
    [SerializeField] private DailyFinishPopup dailyFinishPopup;
    [SerializeField] private MonthPopup monthPopup;

    /// <summary>
    /// The home's daily events, once the home has started (after Start): the achievement badge
    /// follows the statistics, the quest panel shows today's quests and, after the tutorial, a new
    /// day opens the attendance popup (else the month event).
    /// </summary>
    public void Init_DailyEvent()
    {
        if (curDBPack == null)
        {
            return;
        }

        curDBPack.Init_AchievementReciver();
        questPanel.Progress_SyncDailyQuest();

        if (!ItemDB.Check_TutorialFinished_All())
        {
            return;
        }

        if (curDBPack.Check_NewDayAttendance())
        {
            attendancePopup.Init_Popup();
        }
        else
        {
            Init_MonthEvent();
        }
    }

    // 이번 달 이벤트 팝업 (오늘 보지 않기로 하지 않았으면)
    public void Init_MonthEvent()
    {
        if (curDBPack != null && curDBPack.Check_MontEventShowDay())
        {
            monthPopup.Init_MonthEvent();
        }
    }

    // 프로필 팝업
    partial void Show_ProfilePopup()
    {
        curDBPack.Init_AchievementReciver();
        profilePopup.Show_ProfilePopup();
    }

    /// <summary>
    /// A daily quest's reward was taken: the quest panel shows it, and when every quest of the day
    /// is taken the daily-finish popup closes the day.
    /// </summary>
    public void Progress_DailyQuestObtained()
    {
        questPanel.Progress_SyncDailyQuest();

        List<DailyQuestGoal> goalList = ItemDB.Get_CharacterDB().Get_DailyQuestGoals();
        for (int i = 0; i < goalList.Count; i++)
        {
            if (!goalList[i].Check_ObtainedReward())
            {
                return;
            }
        }

        dailyFinishPopup.Init_Popup();
    }

    // 방의 태스크 버튼들 (CharacterButtonInfo 의 순서)
    public List<HomeMenuBT> Get_HomeMenuBTs(HOME_ROOM room)
    {
        List<HomeMenuBT> buttons;
        if (dicRoomButtons.TryGetValue(room, out buttons))
        {
            return buttons;
        }
        return new List<HomeMenuBT>();
    }
}
