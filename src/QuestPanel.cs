/*
 * Drives the daily-quest section of the quest panel. Once all tutorials are finished, Start sets
 * the drop toggle and opens the daily panel with its position tween. The sync methods push the
 * character's daily quest goals, normal or forced, into the fixed row prefabs by index.
 */
using System.Collections.Generic;
using UnityEngine;

public class QuestPanel : MonoBehaviour
{
    [Header("가이드 퀘스트 패널")]
    [SerializeField]
    private GameObject guidePanel;

    [Header("일일 퀘스트 패널")]
    [SerializeField]
    private GameObject dailyPanel;

    [SerializeField]
    private QuestPrefab[] dailyPrefabs;
    [SerializeField]
    private UIToggle dropToggle;
    
    public void Start()
    {
        if(ItemDB.Check_TutorialFinished_All() == true)
        {
            dropToggle.value = true;
            Toggle_DailyDrop();
        }

    }

    void Update()
    {

    }

    public void Progress_DailyDropToggle(bool active)
    {
        dropToggle.value = active;
    }

    public void Progress_SyncDailyQuest()
    {
        List<DailyQuestGoal> goalList = ItemDB.Get_CharacterDB().Get_DailyQuestGoals();

        // Row i shows goal i, so the goal list needs at least as many entries as there are row
        // prefabs.
        for (int i = 0; i < dailyPrefabs.Length; i++)
        {
            dailyPrefabs[i].Refresh_DailyQuest(goalList[i]);
        }
    }

    public void Progress_RefreshDailyForce()
    {
        List<DailyQuestGoal> goalList = ItemDB.Get_CharacterDB().Get_ForceDailyQuestGoals();

        for(int i=0;i<dailyPrefabs.Length;i++)
        {
            dailyPrefabs[i].Refresh_DailyQuest(goalList[i]);
        }
    }

    /// <summary>
    /// Does nothing until all tutorials are finished. After that it plays a click and tweens the
    /// panel forward when the toggle is on and back when it is off.
    /// </summary>
    public void Toggle_DailyDrop()
    {
        if (ItemDB.Check_TutorialFinished_All() == false)
            return;

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        if (dropToggle.value == true)
        {
            dailyPanel.GetComponent<TweenPosition>().PlayForward();
        }
        else
        {
            dailyPanel.GetComponent<TweenPosition>().PlayReverse();
        }
    }
}
