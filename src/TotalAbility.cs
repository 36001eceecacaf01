/*
 * Every frame, adds up Get_StatTotal from each assigned stat gauge and writes the sum into a
 * label.
 */
using UnityEngine;

public class TotalAbility : MonoBehaviour
{
    [SerializeField]
    private UILabel totalLabel;

    [SerializeField]
    private GageStatInfo[] gages;

    // Update is called once per frame
    void Update()
    {
        // The total is worked out again each frame, so gauge previews show up at once.
        totalLabel.text = Get_TotalAbility().ToString();
    }

    private int Get_TotalAbility()
    {
        int total = 0;
        for (int i = 0; i < gages.Length; i++)
        {
            total += gages[i].Get_StatTotal();
        }
        return total;
    }
}
