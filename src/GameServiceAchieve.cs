/*
 * Plain data holder pairing an integer id with an integer goal.
 */
using UnityEngine;

public class GameServiceAchieve
{
    public int id;
    public int goal;
}
