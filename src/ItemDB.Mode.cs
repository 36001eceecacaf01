/// <summary>
/// A cost given by its money item's id, as the world grand prix table gives its challenge cost.
/// </summary>
public partial class ItemDB
{
    public static bool Process_SpendMoneyType(int moneyItemID, int amount)
    {
        return Process_SpendMoneyType((TYPE_KEY)moneyItemID, amount);
    }
}
