/*
 * Shows this blocking cover while the given level is below openLevel, and hides it at or above.
 */
using UnityEngine;

public class SkillLevelBlockCap : MonoBehaviour
{
    [SerializeField]
    int openLevel;
    public void Progress_LevelCap(int level)
    {
        this.gameObject.SetActive(!CheckLevelCap(level));
    }

    bool CheckLevelCap(int characterLv)
    {
        return characterLv >= openLevel;
    }
}
