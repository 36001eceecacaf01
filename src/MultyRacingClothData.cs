/// <summary>
/// A racing outfit of the multiplayer mode (Data/MultyModeRacingCloth): the body to ride with and
/// the model and material path of each wear and bike part. A part the data leaves out keeps a null
/// path.
/// </summary>
public class MultyRacingClothData
{
    public int iIndex;
    public int iBodyID;

    // 의상
    public string strHelmatPath;
    public string strHelmatMatPath;
    public string strJerseyPath;
    public string strJerseyMatPath;
    public string strPantsPath;
    public string strPantsMatPath;
    public string strGlovePath;
    public string strGloveMatPath;
    public string strSafePadPath;
    public string strSafePadMatPath;
    public string strShosePath;
    public string strShoseMatPath;

    // 자전거
    public string strFramePath;
    public string strFrameMatPath;
    public string strSusPath;
    public string strSusMatPath;
    public string strCrankPath;
    public string strCrankMatPath;
    public string strFrontWPath;
    public string strFrontWMatPath;
    public string strRearWPath;
    public string strRearWMatPath;
    public string strSeatPath;
    public string strSeatMatPath;
}
