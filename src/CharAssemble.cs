using UnityEngine;

/// <summary>
/// AI组装脚本
/// </summary>
public class CharAssemble : MonoBehaviour {
    /// <summary>
    /// Row key for both the AI data and the head lookup; set it before Start, since assembly runs
    /// only once there.
    /// </summary>
    public int tKey;

    //开始
    void Start () {
        AssemBle();
    }

    //组装AI
    private void AssemBle()
    {
        AIData aiData = TableManager.GetInstance().GetAIData(tKey);
        string jerseyMat = TableManager.Get_WorldBossHead(tKey);
        // The head piece goes on first and, unlike the kit parts, takes no separate texture path.
        Progress_CharacterHeadAssemBly(jerseyMat);

        Progress_CharacterAssemBly(aiData.jerseyPath, aiData.jerseyTexturePath);
        Progress_CharacterAssemBly(aiData.pantsPath, aiData.pantsTexturePath);
        Progress_CharacterAssemBly(aiData.glovesPath, aiData.glovesTexturePath);
        Progress_CharacterAssemBly(aiData.shoesPath, aiData.shoesTexturePath);
        Progress_CharacterAssemBly(aiData.safePadPath, aiData.safePadTexturePath);
    }
    /// <summary>
    /// 玩家头顶部件装配
    /// </summary> 
    private void Progress_CharacterHeadAssemBly(string setupUp)
    {
        AssemblyCharacter.Process_CharacterAssembly(gameObject, setupUp, 25);
    }
    /// <summary>
    /// 玩家部件装配
    /// </summary> 
    private void Progress_CharacterAssemBly(string setupUp, string material)
    {
        AssemblyCharacter.Process_CharacterAssembly(gameObject, setupUp, material, 25);
    }
}
