using UnityEngine;

/// <summary>
/// A boss lined up in the world grand prix popup (made by WorldGrandPrixBossManager from its boss
/// prefabs): its stage row (cost, level needed) and AI row (body, stats), and its model put
/// together from its look-out row: the boss's head, then its jersey, pants, gloves, shoes and pad.
/// Its animator plays the boss's own motion (the bool of TableManager.Get_BossAnimKey) while it is
/// the selected boss. A tap on it selects it in the manager.
/// </summary>
public class BossCharacterAssembly : BaseCharModel
{
    private int bossKey;
    private int bossIndex;
    private WorldGrandPrixBossManager bossManager;

    private WorldGrandPrixBossData worldBossData;
    private AIData aiData;

    /// <summary>
    /// The boss of that key, at that place in the manager's line.
    /// </summary>
    public void Init_BossData(int key, int index, WorldGrandPrixBossManager manager)
    {
        bossKey = key;
        bossIndex = index;
        bossManager = manager;

        Refresh_Data();
        Progress_BossAssembly();
    }

    /// <summary>
    /// Reads the boss's stage and AI rows again.
    /// </summary>
    public void Refresh_Data()
    {
        worldBossData = TableManager.GetInstance().GetWorldGrandPrixBossData(bossKey);
        aiData = TableManager.GetInstance().GetAIData(bossKey);
    }

    // 룩아웃 데이터로 보스 모델 조립 (머리, 저지, 바지, 장갑, 신발, 보호대)
    private void Progress_BossAssembly()
    {
        BossLookoutInfoData lookOutData = TableManager.GetInstance().GetBossLookOutInfoData(bossKey);
        if (lookOutData == null)
        {
            Debug.LogError("BossCharacterAssembly no look-out data : " + bossKey);
            return;
        }

        AssemblyCharacter.To_ClearSkinnedMeshData(gameObject);

        Progress_AddEquipmentPartsByItemData(TableManager.Get_WorldBossHead(bossKey), null);
        Progress_AddEquipmentPartsByItemData(lookOutData.strJersey, lookOutData.strJersey_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strPants, lookOutData.strPants_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strGlove, lookOutData.strGlove_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strShoes, lookOutData.strShoes_Texture);
        Progress_AddEquipmentPartsByItemData(lookOutData.strSafePad, lookOutData.strSafePad_Texture);

        SetAnimator();
    }

    public WorldGrandPrixBossData Get_WorldBossData()
    {
        return worldBossData;
    }

    public AIData Get_AIData()
    {
        return aiData;
    }

    // 도전에 필요한 레벨 (스테이지의 레벨 제한) 이상인지
    public bool Check_ChanllengeEnoughLv()
    {
        return worldBossData != null && ItemDB.Get_CharacterLv() >= worldBossData.iBossLvCap;
    }

    public bool Check_BossIsCleared()
    {
        return ItemDB.Get_CharacterDB().Check_BossClear(bossKey);
    }

    // 도전 비용 (스테이지 표의 값)
    public int Get_ChanllengeCost()
    {
        return worldBossData != null ? worldBossData.iChallengeCostVal : 0;
    }

    /// <summary>
    /// Plays (or stops) the boss's own motion.
    /// </summary>
    public void Progress_Animator(bool play)
    {
        Animator animator = GetComponent<Animator>();
        if (animator == null || worldBossData == null)
        {
            return;
        }

        animator.SetBool(TableManager.Get_BossAnimKey(bossKey), play);
    }

    // 보스를 누름 (NGUI 클릭)
    void OnClick()
    {
        if (bossManager != null)
        {
            bossManager.Progress_BossClick(bossIndex);
        }
    }
}
