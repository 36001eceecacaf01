/// <summary>
/// One statistics key (Data/StatisticsKey) and its upper key: a value added to a key is added to
/// its upper key too (0 for none).
/// </summary>
public class StatisticsKey
{
    public int key;
    public int upperKey;

    public StatisticsKey(int key, int upperKey)
    {
        this.key = key;
        this.upperKey = upperKey;
    }
}
