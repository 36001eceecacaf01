/// <summary>
/// The ItemDB object that the scenes ask for; every member is static, so it holds nothing itself.
/// </summary>
public partial class ItemDB
{
    private static ItemDB instance = null;

    public static ItemDB Get_Instance()
    {
        if (instance == null)
        {
            instance = new ItemDB();
        }
        return instance;
    }
}
