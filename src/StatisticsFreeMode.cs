/*
 * Shows the free-mode best record from CharacterDB in square brackets, the same format the
 * free-mode popup uses.
 */
using UnityEngine;

public class StatisticsFreeMode : MonoBehaviour {

    [SerializeField] UILabel bestRecord;

	public void Refresh_BestTime()
    {
        bestRecord.text = string.Format("[{0}]", ItemDB.Get_CharacterDB().Get_FreeModeRecord());
    }
}
