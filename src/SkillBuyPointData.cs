/// <summary>
/// One trick (skill) of the skill buy table (Data/SkillBuyPoint): its play time, the trick points to
/// buy it and to reinforce it to each of five steps, and the skill power of each step.
/// </summary>
public class SkillBuyPointData
{
    public int iSkillID;
    public float skillPlayTime;

    public int iBuyTrickPoint;
    public int iReinforce1TrickPoint;
    public int iReinforce2TrickPoint;
    public int iReinforce3TrickPoint;
    public int iReinforce4TrickPoint;
    public int iReinforce5TrickPoint;

    public int iGetSkillPower1St;
    public int iGetSkillPower2St;
    public int iGetSkillPower3St;
    public int iGetSkillPower4St;
    public int iGetSkillPower5St;
}
