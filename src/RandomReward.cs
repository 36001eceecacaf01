/// <summary>
/// A row of the race reward table (Data/Reward). TableManager declares its dictionary but loads no
/// rows into it and no code reads one, so the row has no fields yet.
/// </summary>
public class RandomReward
{
}
