/// <summary>
/// How a World Grand Prix boss looks (Data/BossLookOutInfo): its body, three icon variants and the
/// model and material path of each wear and bike part.
/// </summary>
public class BossLookoutInfoData
{
    public int iBossID;
    public int iBodyID;

    public string strBossIconA;
    public string strBossIconB;
    public string strBossIconC;

    // 의상
    public string strHelmat;
    public string strHelmat_Texture;
    public string strJersey;
    public string strJersey_Texture;
    public string strPants;
    public string strPants_Texture;
    public string strGlove;
    public string strGlove_Texture;
    public string strShoes;
    public string strShoes_Texture;
    public string strSafePad;
    public string strSafePad_Texture;

    // 자전거
    public string strBFrame;
    public string strBFrame_Texture;
    public string strBSus;
    public string strBSus_Texture;
    public string strBGear;
    public string strBGear_Texture;
    public string strBFrontWheel;
    public string strBFrontWheel_Texture;
    public string strBRearWheel;
    public string strBRearWheel_Texture;
    public string strBSad;
    public string strBSad_Texture;
}
