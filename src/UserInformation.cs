/// <summary>
/// The player's information: the named steps of the tutorial version (UserData's tutorialVersion,
/// recorded by ItemDB.Set_TutorialVersion).
/// </summary>
public class UserInformation
{
    /// <summary>
    /// Tutorial steps by number, in the order they are reached: 1 race tutorial finished
    /// (PlaySceneTuto26TutoEnd), 6 level-up popup (LevelUpPopup), 7 the tutorial skill learned in the
    /// skill popup, 8 race reward box (ResultUI), 10 first equip (InventoryUIManager), 11 last home
    /// street step (HomeSceneStreet11).
    /// </summary>
    public enum E_TUTORIAL_CHECK
    {
        LEVEL_UP_POPUP = 6,             // 첫 레벨업 팝업 (다음은 스킬 배우기)
        // 튜토리얼 스킬을 배우고 스킬 팝업 닫기 (다음은 레이스)
        SKILL_EQUIP_USE_CLOSE_POPUP = 7,
        RACE_REWARD_BOX = 8,            // 레이스 보상 랜덤박스 (다음은 박스 열기, 인벤토리)
        INVENTORY_EQUIP_ITEM = 10,      // 인벤토리에서 첫 착용 (다음은 거리의 마지막 단계)
    }
}
