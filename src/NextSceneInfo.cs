/*
 * Keeps the type and scene name of the next scene to load. One SetNextScene overload works out the
 * name from the type; the other takes a map key as the name.
 */
using UnityEngine;

public class NextSceneInfo : MonoBehaviour
{
    public enum NextScene
    {
        NextScene_PVE4Play,
        NextScene_FreeMode,
        NextScene_WorldGrandPrix,
        NextScene_Tutorial,

        SCENE_HOME,
    }
    
    // 다음씬 타입
    [SerializeField]
    private NextScene nextSceneType;
    
    [SerializeField]
    private string nextSceneName;
    [SerializeField]
    private string nextMapName;
    
    public void SetNextScene(NextScene scene)
    {
        this.nextSceneType = scene;

        // PVE4Play and SCENE_HOME leave nextSceneName unchanged, so it keeps its serialized or
        // earlier value.
        if (Check_NextScene(NextScene.NextScene_PVE4Play))
        {
        }
        else if (Check_NextScene(NextScene.NextScene_WorldGrandPrix))
        {
            nextSceneName = GlobalDataManager.Get_WorldMap();
        }
        else if (Check_NextScene(NextScene.NextScene_FreeMode))
        {
            nextSceneName = "World_10";
        }
        else if (Check_NextScene(NextScene.NextScene_Tutorial))
        {
            nextSceneName = "Tutorial";
        }
    }

    public void SetNextScene(NextScene scene, string mapKey)
    {
        this.nextSceneType = scene;
        Debug.Log(mapKey);

        // The map key is used directly as the scene name, whatever the type.
        nextSceneName = mapKey;
    }

    public bool Check_NextScene(NextScene type)
    {
        return this.nextSceneType.Equals(type);
    }

    // 다음씬 타입 가져오기
    public NextScene GetNextScene()
    {
        return nextSceneType;
    }

    // 다음씬 이름 가져오기
    public string GetNextSceneName()
    {
        return nextSceneName;
    }

    /// <summary>
    /// This reads the global world map each call instead of using the stored scene name.
    /// </summary>
    public string Get_WorldMapName()
    {
        return GlobalDataManager.Get_WorldMap();
    }
}
