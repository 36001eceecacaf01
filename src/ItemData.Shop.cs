/// <summary>
/// Enchanting an owned copy from outside the enchant popup (a shop row sold at a reinforce level).
/// </summary>
public partial class ItemData
{
    /// <summary>
    /// Raises the copy to the given enchant level (1 is the level as obtained), no higher than the
    /// item's maximum when it has one; the progress toward the next level starts again. A level
    /// at or below the current one changes nothing.
    /// </summary>
    public void EnchantUp(int enchantLevel)
    {
        if (enchantLevel <= curEnchantVal) return;

        curEnchantVal = maxEnchantVal > 0 ? System.Math.Min(enchantLevel, maxEnchantVal) : enchantLevel;
        enchantCount = 0;
    }
}
