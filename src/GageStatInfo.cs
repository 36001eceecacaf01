/*
 * Draws one stat as three stacked gauges, one each for character, wear and bike. Each slider shows
 * a running sum divided by 400, so the bike gauge shows the full total. Refresh_All must run
 * first: it sets charDB, which the other refresh and preview methods read. The preview methods
 * compare new values with the stored sums to show a change label. The AI methods set the same sums
 * from raw values and do not use the database.
 */
using UnityEngine;

public class GageStatInfo : MonoBehaviour
{
    private CharacterDB charDB;

    [Header("표기할 능력치 키")]
    [SerializeField]
    private CHAR_STAT statKey;

    [Header("능력치 이름 라벨")]
    [SerializeField]
    private UILabel statLbel;

    [Header("능력치를 표시할 슬라이더들")]
    [SerializeField]
    private UISlider characterGage;
    [SerializeField]
    private UISlider wearGage;
    [SerializeField]
    private UISlider bikeGage;

    [Header("임시 장착시 증가하는 능력치 표시 위치")] 
    [SerializeField]
    private UILabel modifierLabel;

    private int characterStat;
    private int wearStat;
    private int bikeStat;

    public void Refresh_All()
    {
        if(charDB == null)
        {
            charDB = ItemDB.Get_CharacterDB();
        }
        
        Refresh_CharacterGage();
        Refresh_WearGage();
        Refresh_BikeGage();
    }

    private void Refresh_CharacterGage()
    {
        characterStat = 0;
        // The character part always gets a base of 40. For example, a table value of 60 becomes
        // 100, so the gauge is 100 / 400 = 0.25.
        characterStat += charDB.Get_CharacterStatTableIndex(statKey) + 40;
        characterGage.value = (float)characterStat / 400;
    }

    private void Refresh_WearGage()
    {
        wearStat = 0;
        wearStat += charDB.Get_WearStat(statKey);
        // The wear gauge adds to characterStat, so the character gauge has to be refreshed before
        // this one.
        wearGage.value = (float)(characterStat + wearStat)/ 400;
    }

    private void Refresh_BikeGage()
    {
        bikeStat = 0;
        bikeStat += charDB.Get_BikeStat(statKey);
        bikeGage.value = (float)(characterStat + wearStat + bikeStat) / 400;
    }

    /// <summary>
    /// Previews wearing an item: the wear part becomes the sum of every wear part once it is
    /// equipped; the bike gauge is redrawn because it sits on top.
    /// </summary>
    public void Refresh_WearItem(ItemData item)
    {
        int oldWerarStat = wearStat;
        wearStat = 0;
        wearStat += charDB.Get_EquipStat(statKey, item);
        
        wearGage.value = (float)(characterStat + wearStat) / 400;
        // For example, a stored wear value of 20 and a previewed value of 35 shows a green "+15".
        Init_ModifierLabel(wearStat - oldWerarStat);

        Refresh_BikeGage();
    }

    public void Refresh_BikeItem(ItemData item)
    {
        // This first resets wear from the database, which drops any wear preview, so the bike
        // preview stacks on the real wear values.
        Refresh_WearGage();

        int oldBikeStat = bikeStat;
        bikeStat = 0;
        bikeStat += charDB.Get_EquipStat(statKey, item);

        Init_ModifierLabel(bikeStat - oldBikeStat);
        bikeGage.value = (float)(characterStat + wearStat + bikeStat) / 400;
    }

    private void Init_ModifierLabel(int modified)
    {
        // A change of zero leaves the label exactly as it was, with the same text, colour and
        // visibility.
        if (modified > 0 || modified < 0)
        {
            modifierLabel.gameObject.SetActive(true);
            modifierLabel.GetComponent<TweenPosition>().ResetToBeginning();
            modifierLabel.GetComponent<TweenAlpha>().ResetToBeginning();
            modifierLabel.GetComponent<TweenPosition>().PlayForward();
            modifierLabel.GetComponent<TweenAlpha>().PlayForward();
            if (modified > 0)
            {
                modifierLabel.text = string.Format("+{0}", modified);
                modifierLabel.color = new Color(0.27f, 1f, 0.46f);
            }
            else if (modified < 0)
            {
                modifierLabel.text = string.Format("{0}", modified);
                modifierLabel.color = new Color(1f, 0.23f, 0.23f);
            }
        }
    }

    public void Refresh_AIBodyStat(float stat)
    {
        characterStat = 0;
        characterStat += (int)stat + 40;
        characterGage.value = (float)characterStat / 400;
    }

    public void Refresh_AIWearStat(float stat)
    {
        wearStat = 0;
        wearStat += (int)stat;
        wearGage.value = (float)(characterStat + wearStat) / 400;
    }

    public void Refresh_AIBikeStat(float stat)
    {
        bikeStat = 0;
        bikeStat += (int)stat;
        bikeGage.value = (float)(characterStat + wearStat + bikeStat) / 400;
    }

    public int Get_StatTotal()
    {
        // Takes away the base 40 added to the character part, so the total counts only the stat
        // values themselves.
        return characterStat + wearStat + bikeStat - 40;
    }

    public bool Check_StatKey(CHAR_STAT checkKey)
    {
        return statKey == checkKey;
    }

    public void Refresh_AIStat(float stat)
    {
        // The stat is split evenly and each part is cut to an int. For example, 100 gives 33 per
        // part and a shown total of 99.
        float dividedStat = stat / 3;
        Refresh_AIBodyStat(dividedStat);
        Refresh_AIWearStat(dividedStat);
        Refresh_AIBikeStat(dividedStat);
    }
}
