/*
 * Turns on one of three serialized background-music sources in Start, choosing it by the character
 * currently selected in GlobalDataManager.
 */
using UnityEngine;

public class CharBgm : MonoBehaviour
{
    [SerializeField]
    private AudioSource audioBgmST;

    [SerializeField]
    private AudioSource audioBgmDE;

    [SerializeField]
    private AudioSource audioBgmMA;

    // Use this for initialization
    void Start()
    {
        // The checks run in order and only one branch can fire. If the selected character matches
        // none of the three, every source keeps its scene state.
        if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE))
        {
            audioBgmST.gameObject.SetActive(true);
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA))
        {
            audioBgmDE.gameObject.SetActive(true);
        }
        else if (GlobalDataManager.GetInstance().Check_Character(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE))
        {
            audioBgmMA.gameObject.SetActive(true);
        }
    }
}
