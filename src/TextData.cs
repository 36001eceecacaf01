/// <summary>
/// One row of the text table (Data/TextData), keyed by its text id, in four fixed languages.
/// </summary>
public class TextData
{
    public int iTextID;
    public int iItemID;

    public string strTextKey;

    public string strKrText;
    public string strEnText;
    public string strJpText;
    public string strEsText;
}
