/// <summary>
/// One level of the level-up table (Data/LevelUpInfoData), linked to the levels before and after
/// it (null at the first and the last level).
/// </summary>
public class LevelUpInfoData
{
    public int iLv;
    public int iLevelUpExp;         // 다음 레벨까지 필요한 경험치
    public int iTotalExp;           // 이 레벨까지의 누적 경험치
    public int iGetHealthPoint;
    public int iMaxHealthPoint;
    public int iGetTrickPoint;
    public int iTotalTrickPoint;

    public LevelUpInfoData prevLevelInfo;
    public LevelUpInfoData nextLevelInfo;
}
