using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The course of the race scene: its start positions (1 to 4 on the start line). The riders are
/// placed on them by DownHillRider; a random draw gives each rider a position no other rider has
/// taken yet in this race.
/// </summary>
public class CourseMapInfo : MonoBehaviour
{
    private static CourseMapInfo instance = null;

    [Header("출발 위치 (1 ~ 4)")]
    [SerializeField] private Transform[] startPositions;

    // 이번 레이스에서 이미 배정된 출발 위치 인덱스
    private List<int> takenStartIndexList = new List<int>();

    public static CourseMapInfo Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<CourseMapInfo>();
            }
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>
    /// The start position by its number on the start line, 1 first; null when the course has none.
    /// </summary>
    public Transform GetStartPosition(int number)
    {
        int index = number - 1;
        if (index < 0 || index >= startPositions.Length)
        {
            return null;
        }

        if (!takenStartIndexList.Contains(index))
        {
            takenStartIndexList.Add(index);
        }
        return startPositions[index];
    }

    /// <summary>
    /// A start position drawn at random among those not taken yet; once every one is taken, any of
    /// them. Null when the course has none.
    /// </summary>
    public Transform GetRandomStartPosition()
    {
        if (startPositions.Length == 0)
        {
            return null;
        }

        List<int> freeIndexList = new List<int>();
        for (int i = 0; i < startPositions.Length; i++)
        {
            if (!takenStartIndexList.Contains(i))
            {
                freeIndexList.Add(i);
            }
        }

        int index;
        if (freeIndexList.Count > 0)
        {
            index = freeIndexList[Random.Range(0, freeIndexList.Count)];
            takenStartIndexList.Add(index);
        }
        else
        {
            index = Random.Range(0, startPositions.Length);
        }

        return startPositions[index];
    }
}
