/// <summary>
/// The skill screen's calls on the playing character: which tricks it has, and the tutorial step
/// of the skill popup.
/// </summary>
public partial class ItemDB
{
    /// <summary>
    /// The trick's id when the playing character has learned it, 0 otherwise.
    /// </summary>
    public static int Get_SkillID(int skillItemID)
    {
        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null || !characterDB.skillManager.Check_SkillHave(skillItemID))
        {
            return 0;
        }
        return skillItemID;
    }

    /// <summary>
    /// Records a named tutorial step (the same numbers as Set_TutorialVersion(int)) and saves.
    /// </summary>
    public static void Set_TutorialVersion(UserInformation.E_TUTORIAL_CHECK tutorialCheck)
    {
        Set_TutorialVersion((int)tutorialCheck);
    }
}
