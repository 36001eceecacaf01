/*
 * Holds race setup in one component that persists across scenes: player count, game mode, world,
 * chapter and stage indices, and starting players. Instance returns the cached component, or else
 * one found in the scene, or else a copy of the Resources prefab that is kept alive on scene load.
 * Awake replaces the static instance with whichever component wakes and creates an empty
 * startPlayerInfo.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameStruct : MonoBehaviour
{
    private static GameStruct instance = null;

    public int wantedPlayerCount;

    public RIDING_GAME_MODE mode;

    public int stageIndex;
    public int chapterIndex;
    public int woldIndex;
    public Dictionary<PlayerNum, int> startPlayerInfo;

    public static GameStruct Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<GameStruct>();
                if (instance == null)
                {

                    GameObject structObj = Instantiate(Resources.Load("Prefabs/GameStruct") as GameObject);
                    structObj.name = "DownHillInfoStruct";
                    instance = structObj.GetComponent<GameStruct>();

                    // Only the prefab-created object is protected from scene unloads. One found in
                    // the scene, or one assigned through the setter, is not.
                    DontDestroyOnLoad(structObj); 
                }
            }
            return instance;
        }
        set
        {
            instance = value;
        }
    }

    void Awake()
    {
        instance = this;

        // startPlayerInfo stays null until Awake has run on this component.
        startPlayerInfo = new Dictionary<PlayerNum, int>();
    }

    // 현재 맵 레벨을 반환한다.
    public int Get_StageLevel()
    {
        // ChapterData.STAGE_MAX (5) stages per chapter, one-based. For example, chapterIndex 2 and
        // stageIndex 3 give 2*5+(3+1) = 14.
        return this.chapterIndex * ChapterData.STAGE_MAX + (this.stageIndex + 1);
    }

    // 현재 챕터를 반환한다.
    public int Get_ChapterIndex()
    {
        return this.chapterIndex;
    }

    // 현재 Stage 인덱스 설정
    public void Set_StageIndex(int index)
    {
        this.stageIndex = index;
    }

    // 현재 Modex 를 확인한다.
    public bool Check_GameMode(RIDING_GAME_MODE tMode)
    {
        return this.mode == tMode;
    }
}
