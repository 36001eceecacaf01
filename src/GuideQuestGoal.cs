/// <summary>
/// A guide quest of the quest panel (Data rows of ReadGuidQuestTableData). The quest row only keeps
/// it (QuestPrefab.Refresh_GuideQuest); no guide quest is drawn or rewarded yet.
/// </summary>
public class GuideQuestGoal
{
}
