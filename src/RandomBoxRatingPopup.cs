/*
 * Builds a reward summary for five random boxes and shows it in labels. Init_Popup activates the
 * popup and reads each box's item list from the random box table. It folds the entries by item ID
 * into one string per box: per-tier rates for 42999999, a count range for 10700100 and a total for
 * 10900100. Button_Close hides the popup again.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 랜덤박스 등급 확률 표시(Alert)
/// </summary>
public class RandomBoxRatingPopup : MonoBehaviour {

    /// <summary>
    /// Filled by index 0 to 4 in Init_Popup, so it needs at least five labels.
    /// </summary>
    public UILabel[] BoxRewardInfos;

    public void Init_Popup()
    {
        this.gameObject.SetActive(true);

        TableRandomBoxManager table = TableManager.GetInstance().Get_RandomBoxManager();
        TableManager tableManager = TableManager.GetInstance();
        string text = string.Empty;

        // RandomBox Grade 1,2,3,4,5
        for (int i = 0; i < 5; i++)
        {
            text = string.Empty;
            int ItemID_13 = 0;

            int grade_1 = 0, grade_2 = 0;
            int Gem_Count = 0;

            // 등급별 Jewelry의 수 구하기
            List<TableRandomBoxInfo> randomBoxItem = table.Get_RandomBoxItems(10800001 + i);
            // This first pass only counts entries with item ID 42999999, so the header can show
            // that total before the tiers are listed.
            for (int j = 0; j < randomBoxItem.Count; j++)
            {
                int itemID = randomBoxItem[j].itemID;

                if (itemID == 42999999)
                    ItemID_13++;
            }

            for (int j = 0; j < randomBoxItem.Count; j++)
            {
                int grade_1_Count = 0, grade_2_Count = 0;
                int Coin_Count = 0, coinTempValue = 0;

                int itemID = randomBoxItem[j].itemID;

                switch(itemID)
                {
                    case 42999999:
                        // The header with that count is written only when such an entry sits at
                        // index 0 of the list.
                        if(j == 0)
                            text += string.Format("{0} : {1}", tableManager.Get_LocalizationText(42999999), ItemID_13);

                        text += "\n ";
                        // Tiers are read from index 2 down to 0, so percentages must hold at least
                        // three entries, and tiers with a zero count are skipped.
                        for(int a = 2; a >= 0; a--)
                        {
                            if(randomBoxItem[j].percentages[a].count > 0)
                            {
                                int temp = 0;

                                // Rates are treated as cumulative, so each tier shows its
                                // difference from the tier below: rates 10, 40 and 100 print 60%,
                                // 30% and 10% for tiers 2, 1 and 0.
                                if(a - 1 >= 0)
                                    temp = randomBoxItem[j].percentages[a].rate - randomBoxItem[j].percentages[a - 1].rate;
                                else
                                    temp = randomBoxItem[j].percentages[a].rate;

                                text += string.Format(" {0}({1}%)", randomBoxItem[j].percentages[a].equipItemClass,
                                                                      temp);
                            }
                        }
                        break;
                    case 10700100:

                        for(int a = 2; a >= 0; a--)
                        {
                            if(randomBoxItem[j].percentages[a].count > 0)
                            {
                                // coinTempValue ends as the smallest positive count among the
                                // tiers and Coin_Count as the largest, so counts 5, 10 and 20 give
                                // 5 and 20.
                                if(coinTempValue == 0 || (coinTempValue >= randomBoxItem[j].percentages[a].count
                                    && randomBoxItem[j].percentages[a].count != 0))
                                {
                                    coinTempValue = randomBoxItem[j].percentages[a].count;
                                }

                                if(Coin_Count == 0 || (Coin_Count <= randomBoxItem[j].percentages[a].count
                                    && randomBoxItem[j].percentages[a].count != 0))
                                {
                                    Coin_Count = randomBoxItem[j].percentages[a].count;
                                }
                            }
                            grade_1_Count = coinTempValue;
                            grade_2_Count = Coin_Count;
                        }
                        // Minimums and maximums are summed over all 10700100 entries of the box,
                        // and an entry with no positive count adds 0 to both.
                        grade_1 += grade_1_Count;
                        grade_2 += grade_2_Count;
                        break;
                    case 10900100:

                        for(int a = 2; a >= 0; a--)
                        {
                            if(randomBoxItem[j].percentages[a].count > 0)
                            {
                                // Every positive tier count is added, so the gem line shows one
                                // total over all tiers and entries.
                                Gem_Count += randomBoxItem[j].percentages[a].count;
                            }
                        }
                        break;
                }
            }

            // Equal sums print one number; otherwise a min~max range such as 5~20 is printed.
            if(grade_1 == grade_2)
                text += string.Format("\n{0} : {1}", tableManager.Get_LocalizationText(10700100),
                                                         grade_1);
            else
                text += string.Format("\n{0} : {1}~{2}", tableManager.Get_LocalizationText(10700100),
                                                             grade_1, grade_2);

            text += string.Format("\n{0} : {1}", tableManager.Get_LocalizationText(10900100),
                                                     Gem_Count);

            BoxRewardInfos[i].text = text;
        }
    }

    public void Button_Close()
    {
        // The click sound plays only when an active popup is closed, so repeated calls stay
        // silent.
        if(this.gameObject.activeSelf)
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
            this.gameObject.SetActive(false);
        }
    }
}
