using System.Collections.Generic;

/// <summary>
/// The random box table (Data/RandomBox): for each box id, the rows of what the box can hold.
/// </summary>
public class TableRandomBoxManager
{
    private Dictionary<int, List<TableRandomBoxInfo>> dicRandomBox = new Dictionary<int, List<TableRandomBoxInfo>>();

    // 같은 박스의 행은 데이터 순서대로 모은다
    public void Add(int boxID, TableRandomBoxInfo info)
    {
        if (!dicRandomBox.ContainsKey(boxID))
        {
            dicRandomBox.Add(boxID, new List<TableRandomBoxInfo>());
        }
        dicRandomBox[boxID].Add(info);
    }

    /// <summary>
    /// The rows of a box in data order; an unknown box gives an empty list.
    /// </summary>
    public List<TableRandomBoxInfo> Get_RandomBoxItems(int boxID)
    {
        if (!dicRandomBox.ContainsKey(boxID)) return new List<TableRandomBoxInfo>();
        return dicRandomBox[boxID];
    }
}

/// <summary>
/// One row of a box: the item it gives and its three classes, held in percentages from class 3 to
/// class 1 with running totals of rate, so a roll is compared against them in turn.
/// </summary>
public class TableRandomBoxInfo
{
    public int boxID;
    public int number;
    public int totalRate;
    public int itemID;

    public List<RandomboxContentPercentage> percentages = new List<RandomboxContentPercentage>();
}

/// <summary>
/// One class of a box row: the running total of rate up to this class, the equipment class (a
/// grade string such as "S") and how many the class gives.
/// </summary>
public class RandomboxContentPercentage
{
    public int rate;
    public string equipItemClass;
    public int count;

    public RandomboxContentPercentage(int rate, string equipItemClass, int count)
    {
        this.rate = rate;
        this.equipItemClass = equipItemClass;
        this.count = count;
    }
}
