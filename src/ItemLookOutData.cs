/// <summary>
/// How an item looks on each character (Data/ItemLookOutData): model, material and "off" model
/// paths and the icon sprite name, one set each for Steve (st), Syneza (de) and Marie (ma). A part
/// the data marks "0" keeps a null path (an off model an empty one).
/// </summary>
public class ItemLookOutData
{
    public int iID;

    // Steve
    public string steveLookOutModlePath;
    public string steveLookOutMaterialPath;
    public string steveLookOutOffModlePath;
    public string steveIconPath;

    // Syneza
    public string synezaLookOutModelPath;
    public string synezaLookOutMaterialPath;
    public string synezaLookOutOffModlePath;
    public string synezaIconPath;

    // Marie
    public string marieLookOutModelPath;
    public string marieLookOutMaterialPath;
    public string marieLookOutOffModlePath;
    public string marieIconPath;

    // 캐릭터별 모델 경로 (목록에 없는 캐릭터는 스티브)
    public string Get_LookOutModelPath(KEY_CHARACTER_LIST character)
    {
        switch (character)
        {
            case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA: return synezaLookOutModelPath;
            case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE: return marieLookOutModelPath;
            default: return steveLookOutModlePath;
        }
    }

    // 캐릭터별 머티리얼 경로
    public string Get_LookOutMaterialPath(KEY_CHARACTER_LIST character)
    {
        switch (character)
        {
            case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA: return synezaLookOutMaterialPath;
            case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE: return marieLookOutMaterialPath;
            default: return steveLookOutMaterialPath;
        }
    }

    // 캐릭터별 Off 모델 경로 (보호대가 없을 때 추가되는 메쉬)
    public string Get_LookOutOffModelPath(KEY_CHARACTER_LIST character)
    {
        switch (character)
        {
            case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA: return synezaLookOutOffModlePath;
            case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE: return marieLookOutOffModlePath;
            default: return steveLookOutOffModlePath;
        }
    }

    /// <summary>
    /// The icon sprite name for the character the given data belongs to.
    /// </summary>
    public string Get_IconPath(CharacterDB characterDB)
    {
        return Get_PathData(PathType.IconPath, characterDB.bodyID);
    }

    /// <summary>
    /// One of the four paths for the character with the given body id (21010001 Steve, 21010002
    /// Syneza, 21020001 Marie; any other id reads Steve's).
    /// </summary>
    public string Get_PathData(PathType pathType, int bodyID)
    {
        KEY_CHARACTER_LIST character = (KEY_CHARACTER_LIST)bodyID;
        switch (pathType)
        {
            case PathType.ModlePath: return Get_LookOutModelPath(character);
            case PathType.MaterialPath: return Get_LookOutMaterialPath(character);
            case PathType.OffModlePath: return Get_LookOutOffModelPath(character);
            case PathType.IconPath: return Get_IconPath(character);
        }
        return null;
    }

    private string Get_IconPath(KEY_CHARACTER_LIST character)
    {
        switch (character)
        {
            case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA: return synezaIconPath;
            case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE: return marieIconPath;
            default: return steveIconPath;
        }
    }
}
