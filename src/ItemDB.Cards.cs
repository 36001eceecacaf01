/// <summary>
/// One character's data for its card in the select scene, whichever character is playing.
/// </summary>
public partial class ItemDB
{
    // 그 캐릭터의 데이터 (없으면 null)
    public static CharacterDB Get_CharacterDB(KEY_CHARACTER_LIST character)
    {
        Set_Load();
        return Get_DBPack((int)character);
    }
}
