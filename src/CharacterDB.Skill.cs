/// <summary>
/// The skill side of a character: a skill item obtained (learned on the skill screen, or given) goes
/// to the skill manager instead of the counted items. The tricks are saved with skillManager, the
/// trick points in iSkillPoint.
/// </summary>
public partial class CharacterDB
{
    /// <summary>
    /// A trick of the skill table (Data/SkillBuyPoint, 20900001 to 20900010) is learned at tier 1;
    /// true when the item was a trick, false for any other item.
    /// </summary>
    internal bool Progress_ObtainSkill(int itemID)
    {
        if (TableManager.GetInstance().GetSkillBuyPointData(itemID) == null)
        {
            return false;
        }

        skillManager.Progress_ObtainSkill(itemID);
        return true;
    }
}
