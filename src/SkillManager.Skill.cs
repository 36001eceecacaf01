/// <summary>
/// The skill screen's side of a character's tricks: learning one (tier 1) and raising its tier up to
/// 5 (SkillPopup), and reading its tier (SkillBtn, ProfileSkill). The points are paid by the caller.
/// </summary>
public partial class SkillManager
{
    // 스킬 최대 티어 (SkillPopup 이 5 에서 강화를 막음)
    private const int MAX_SKILL_TIER = 5;

    /// <summary>
    /// A learned trick's tier (1 to 5); 0 when it is not learned.
    /// </summary>
    public int Get_SkillTier(int skillItemID)
    {
        return Get_SkillDataInfo(skillItemID).iSkillTier;
    }

    /// <summary>
    /// Learns a trick at tier 1; a trick already learned keeps its tier.
    /// </summary>
    public void Progress_ObtainSkill(int skillItemID)
    {
        if (Check_SkillHave(skillItemID))
        {
            return;
        }

        Set_SkillDataInfo(Create_SkillDataInfo(skillItemID, 1));
    }

    /// <summary>
    /// Raises a learned trick by one tier, up to 5; a trick not learned or at tier 5 is left as it
    /// is.
    /// </summary>
    public void Progress_SkillTierUpgrade(int skillItemID)
    {
        if (!Check_SkillHave(skillItemID))
        {
            return;
        }

        SkillDataInfo info = Get_SkillDataInfo(skillItemID);
        if (info.iSkillTier >= MAX_SKILL_TIER)
        {
            return;
        }

        info.iSkillTier++;
        Set_SkillDataInfo(info);
    }
}
