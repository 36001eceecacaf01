/*
 * Builds a character model at Start from table data chosen by tKey. The head part comes from the
 * world boss head table by path alone. Five outfit parts follow, each as a model path paired with
 * a texture path. Every part is passed to AssemblyCharacter with the same value 25.
 */
using UnityEngine;

/// <summary>
/// AI组装脚本
/// </summary>
public class CharAssemble : MonoBehaviour {
    public int tKey;

    //开始
    void Start () {
        AssemBle();
    }

    //组装AI
    private void AssemBle()
    {
        // Every outfit field read below comes from this one record.
        AIData aiData = TableManager.GetInstance().GetAIData(tKey);
        Progress_CharacterHeadAssemBly(TableManager.Get_WorldBossHead(tKey));

        Progress_CharacterAssemBly(aiData.jerseyPath, aiData.jerseyTexturePath);
        Progress_CharacterAssemBly(aiData.pantsPath, aiData.pantsTexturePath);
        Progress_CharacterAssemBly(aiData.glovesPath, aiData.glovesTexturePath);
        Progress_CharacterAssemBly(aiData.shoesPath, aiData.shoesTexturePath);
        Progress_CharacterAssemBly(aiData.safePadPath, aiData.safePadTexturePath);
    }
    /// <summary>
    /// 玩家头顶部件装配
    /// </summary> 
    private void Progress_CharacterHeadAssemBly(string setupPath)
    {
        AssemblyCharacter.Process_CharacterAssembly(gameObject, setupPath, 25);
    }
    /// <summary>
    /// 玩家部件装配
    /// </summary> 
    private void Progress_CharacterAssemBly(string setupPath, string material)
    {
        AssemblyCharacter.Process_CharacterAssembly(gameObject, setupPath, material, 25);
    }
}
