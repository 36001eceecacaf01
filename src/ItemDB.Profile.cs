/// <summary>
/// The profile's calls on the playing character: which character it is, and an item received from
/// the mailbox.
/// </summary>
public partial class ItemDB
{
    // 플레이 중인 캐릭터 (GlobalDataManager 에서 고른 캐릭터)
    public static KEY_CHARACTER_LIST Get_CharacterEnum()
    {
        return (KEY_CHARACTER_LIST)GlobalDataManager.Get_CharacterNameKey();
    }

    /// <summary>
    /// Gives one of the item, as Set_ObtainItem(itemID); the flag is the callers' and nothing here
    /// reads it (the item is saved either way). Returns the uID of the new owned copy, or 0.
    /// </summary>
    public static int Set_ObtainItem(int itemID, bool bFlag)
    {
        return Set_ObtainItem(itemID, 1);
    }
}
