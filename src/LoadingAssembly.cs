using UnityEngine;

/// <summary>
/// A rider model of the versus scene before a world grand prix race. With a boss key set it is the
/// boss, dressed from its look-out row (helmet, jersey, pants, gloves, shoes, pad and the six bike
/// parts); without one it is the playing character in its worn items and bike.
/// </summary>
public class LoadingAssembly : BaseCharModel
{
    // 보스 키 (0 이면 플레이어)
    private int bossKey = 0;

    public void Set_BossKey(int key)
    {
        bossKey = key;
    }

    /// <summary>
    /// Puts the model together again from its data (the parts it had are taken off first).
    /// </summary>
    public void Init_Character()
    {
        AssemblyCharacter.To_ClearSkinnedMeshData(gameObject);

        if (bossKey != 0)
        {
            Progress_BossAssembly();
        }
        else
        {
            CharacterDB characterDB = ItemDB.Get_CharacterDB();
            AssemblyCharacter.Progress_WearEquip(gameObject, characterDB);
            AssemblyCharacter.Progress_BikeEquip(gameObject, characterDB);
        }

        SetAnimator();
    }

    private void Progress_BossAssembly()
    {
        BossLookoutInfoData lookOutData = TableManager.GetInstance().GetBossLookOutInfoData(bossKey);
        if (lookOutData == null)
        {
            Debug.LogError("LoadingAssembly no look-out data : " + bossKey);
            return;
        }

        // 의상
        Progress_AddEquipmentPartsByItemData(lookOutData.strHelmat, lookOutData.strHelmat_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strJersey, lookOutData.strJersey_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strPants, lookOutData.strPants_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strGlove, lookOutData.strGlove_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strShoes, lookOutData.strShoes_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strSafePad, lookOutData.strSafePad_Texture);

        // 자전거
        Progress_AddEquipmentPartsByItemData(lookOutData.strBFrame, lookOutData.strBFrame_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strBSus, lookOutData.strBSus_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strBGear, lookOutData.strBGear_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strBFrontWheel, lookOutData.strBFrontWheel_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strBRearWheel, lookOutData.strBRearWheel_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strBSad, lookOutData.strBSad_Texture);
    }
}
