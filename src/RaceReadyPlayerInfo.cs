/*
 * Fills the race-ready player panel with the character name key and a badge. The badge is the
 * trophy badge of the last boss cleared, or Icon_1_Disable when CharacterDB returns no clear data.
 */
using UnityEngine;

public class RaceReadyPlayerInfo : MonoBehaviour {

    [Header("플레이어 정보 설정")]
    [SerializeField] UISprite playerBadge;
    [SerializeField] UILabel charNameLabel;

    public void Refresh_PlayerInfo()
    {
        charNameLabel.TextKey = GlobalDataManager.Get_CharacterNameKey();
        Refresh_Badge();
    }

    void Refresh_Badge()
    {
        var lastBossClearData = ItemDB.Get_CharacterDB().Get_LastBossClearData();
        var tBadgeName = "Icon_1_Disable";
        
        if(lastBossClearData != null)
        {
            tBadgeName = lastBossClearData.Get_TropyBadgeName();
        }
        
        playerBadge.spriteName = tBadgeName;
    }
}
