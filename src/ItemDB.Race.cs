/// <summary>
/// The race result's rewards for the playing character: a random box and the mail of a boss's
/// first defeat, saved at once.
/// </summary>
public partial class ItemDB
{
    /// <summary>
    /// Puts a random box in a free slot and saves; false when the character holds five already.
    /// </summary>
    public static bool Process_ObtainRandomBox(int boxID)
    {
        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null)
        {
            return false;
        }

        bool isObtain = characterDB.Process_ObtainRandomBox(boxID);
        if (isObtain)
        {
            Progress_Save();
        }
        return isObtain;
    }

    public static void Progress_ObtainMail(int itemID, int titleTextKey)
    {
        CharacterDB characterDB = Get_CharacterDB();
        if (characterDB == null)
        {
            return;
        }

        characterDB.Progress_ObtainMail(itemID, titleTextKey);
        Progress_Save();
    }
}
