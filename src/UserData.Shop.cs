using UnityEngine;

/// <summary>
/// The playing character.
/// </summary>
public partial class UserData
{
    // 플레이 중인 캐릭터 (GlobalDataManager 에서 고른 캐릭터)
    public KEY_CHARACTER_LIST Get_PlayCharacterEnum()
    {
        return (KEY_CHARACTER_LIST)GlobalDataManager.Get_CharacterNameKey();
    }
}
