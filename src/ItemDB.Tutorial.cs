/// <summary>
/// The home tutorial's check of the step the player has reached (TutorialHomeManager).
/// </summary>
public partial class ItemDB
{
    /// <summary>
    /// The tutorial has reached this step (the recorded version is at or past it).
    /// </summary>
    public static bool Check_TutorialVersion(UserInformation.E_TUTORIAL_CHECK tutorialCheck)
    {
        return Get_UserData().tutorialVersion >= (int)tutorialCheck;
    }
}
