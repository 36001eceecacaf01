/// <summary>
/// One level of the per-level stat table (Data/LvPerStat). Each character's (st, de, ma) stat
/// columns hold an index into the in-game stat table (InGameStatData), not the stat itself.
/// </summary>
public class LvPerStatData
{
    public int iLv;
    public int iGetHealthPoint;
    public int iGetTrickPoint;

    // Steve
    public int iStSpeedTableIndex;
    public int iStZeroToHundredTableIndex;
    public int iStDurabilityTableIndex;
    public int iStJumpTableIndex;
    public int iStHandlingTableIndex;
    public int iStBoosterChargeTableIndex;

    // Syneza
    public int iDeSpeedTableIndex;
    public int iDeZeroToHundredTableIndex;
    public int iDeDurabilityTableIndex;
    public int iDeJumpTableIndex;
    public int iDeHandlingTableIndex;
    public int iDeBoosterChargeTableIndex;

    // Marie
    public int iMaSpeedTableIndex;
    public int iMaZeroToHundredTableIndex;
    public int iMaDurabilityTableIndex;
    public int iMaJumpTableIndex;
    public int iMaHandlingTableIndex;
    public int iMaBoosterChargeTableIndex;
}
