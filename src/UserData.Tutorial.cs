/// <summary>
/// The select scene's offer of a new character (SelectOtherCharacter): how many characters the
/// player has opened.
/// </summary>
public partial class UserData
{
    // 연 (보유한) 캐릭터 수
    public int Get_OpenCharacterCount()
    {
        return ownedCharacterList.Count;
    }
}
