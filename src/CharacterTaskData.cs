/// <summary>
/// One home task (Data/CharacterTaskData). The task type's digits are character (1 Steve, 2 Syneza,
/// 3 Marie), room (1 office, 2 gym, 3 home) and subject, e.g. 213. A task costs iUseResourceVal of
/// item iUseResourceID, takes iProcessingTime and gives up to four reward items, of which the
/// first iRewardCount are used.
/// </summary>
public class CharacterTaskData
{
    public int iTaskID;
    public int iCharacterType;
    public int iTaskTpye;
    public int iTaskLocation;
    public int iTaskNameTextID;
    public int iTier;
    public int iTaskDescriptionTextID;
    public int iAppearLv;

    // 강화 재료
    public int iEnchantResourceIdx;
    public int iEnchantResourceValue;

    // 소모 자원
    public int iUseResourceID;
    public int iUseResourceVal;
    public int iProcessingTime;

    // 보상
    public int iRewardCount;
    public int iRewardItemIdx1;
    public int iRewardItemCount1;
    public int iRewardItemIdx2;
    public int iRewardItemCount2;
    public int iRewardItemIdx3;
    public int iRewardItemCount3;
    public int iRewardItemIdx4;
    public int iRewardItemCount4;
}
