/*
 * Serializable structs for achievement id and goal pairs, plus a wrapper holding an array of them.
 */
using UnityEngine;

[System.Serializable]
public struct ReadGameServiceAchievement
{
    public int id;
    public int achievementgoal;
}

[System.Serializable]
public struct ReadGameServiceAchievementList
{
    public ReadGameServiceAchievement[] gameServiceList;
}
