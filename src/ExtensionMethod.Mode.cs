/// <summary>
/// The character body of an AI rider or boss (its AIData row's bodyID).
/// </summary>
public static partial class ExtensionMethod
{
    public static KEY_CHARACTER_LIST Get_CharacterType(this AIData aiData)
    {
        return (KEY_CHARACTER_LIST)aiData.iBodyID;
    }
}
