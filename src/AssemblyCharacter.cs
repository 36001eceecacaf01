using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Puts a character model together from parts. A part is the skinned mesh of a "..._setup"
/// model, bound to the character's skeleton by bone name and dressed in its material; it sits
/// under the character as an object of its own, named after its model path, so the parts a model
/// wears are its skinned meshes. The worn items come from a CharacterDB and their paths from the
/// look-out table, for the character's own body.
/// </summary>
public static class AssemblyCharacter
{
    // 의상 파츠 슬롯 (세트 표의 순서)
    private static readonly ITEM_TYPE[] WEAR_PARTS =
    {
        ITEM_TYPE.EQUIP_WEAR_HELMET, ITEM_TYPE.EQUIP_WEAR_JERSEY, ITEM_TYPE.EQUIP_WEAR_PANTS,
        ITEM_TYPE.EQUIP_WEAR_SHOES, ITEM_TYPE.EQUIP_WEAR_GLOVES, ITEM_TYPE.EQUIP_WEAR_PADS,
    };

    // 자전거 파츠 슬롯 (세트 표의 순서)
    private static readonly ITEM_TYPE[] BIKE_PARTS =
    {
        ITEM_TYPE.EQUIP_BIKE_FRAME, ITEM_TYPE.EQUIP_BIKE_SUSPENSION, ITEM_TYPE.EQUIP_BIKE_GEAR,
        ITEM_TYPE.EQUIP_BIKE_FRONTTIRE, ITEM_TYPE.EQUIP_BIKE_REARTIRE, ITEM_TYPE.EQUIP_BIKE_SADDLE,
    };

    /// <summary>
    /// The parts of each costume set, in WEAR_PARTS order (the same sets as ShopInvenChar's
    /// preview); 0 is a part the set does not cover. Only the random box costume has a pad.
    /// </summary>
    private static readonly Dictionary<int, int[]> dicWearSetParts = new Dictionary<int, int[]>
    {
        { 42010001, new[] { 42021101, 42031101, 42041101, 42051101, 42061101, 0 } },
        { 42010002, new[] { 42021201, 42031201, 42041201, 42051201, 42061201, 0 } },
        { 42010003, new[] { 42021301, 42031301, 42041301, 42051301, 42061301, 0 } },
        { 42010004, new[] { 42021401, 42031401, 42041401, 42051401, 42061401, 0 } },
        { 42010005, new[] { 42021501, 42031501, 42041501, 42051501, 42061501, 0 } },
        { 42010099, new[] { 42029901, 42039901, 42049901, 42059901, 42069901, 42079901 } },
    };

    /// <summary>
    /// The parts of each bike set, in BIKE_PARTS order.
    /// </summary>
    private static readonly Dictionary<int, int[]> dicBikeSetParts = new Dictionary<int, int[]>
    {
        { 41011101, new[] { 41021101, 41031101, 41041101, 41051101, 41061101, 41071101 } },
        { 41011201, new[] { 41021201, 41031201, 41041201, 41051201, 41061201, 41071201 } },
        { 41011301, new[] { 41021301, 41031301, 41041301, 41051301, 41061301, 41071301 } },
        { 41010099, new[] { 41029901, 41039901, 41049901, 41059901, 41069901, 41079901 } },
    };

    /// <summary>
    /// Takes every part (every skinned mesh under the character) off the model. The parts leave
    /// the model at once and are destroyed at the end of the frame.
    /// </summary>
    public static void To_ClearSkinnedMeshData(GameObject character)
    {
        if (character == null) return;

        SkinnedMeshRenderer[] renderers = character.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            GameObject parts = renderers[i].gameObject;
            if (parts == character)
            {
                Object.Destroy(renderers[i]);
                continue;
            }

            parts.transform.SetParent(null, false);
            Object.Destroy(parts);
        }
    }

    /// <summary>
    /// Dresses the model in the character's worn clothes: an equipped costume set gives the parts
    /// it covers, each other slot its worn item, and an empty slot the body's basic part (the pad
    /// has no basic look). A jersey or pants with an "off" model adds it when no pad is worn.
    /// </summary>
    public static void Progress_WearEquip(GameObject character, CharacterDB characterDB)
    {
        if (character == null || characterDB == null) return;

        KEY_CHARACTER_LIST body = (KEY_CHARACTER_LIST)characterDB.bodyID;

        int[] setParts;
        dicWearSetParts.TryGetValue(characterDB.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_SET), out setParts);

        int[] wearIDs = new int[WEAR_PARTS.Length];
        for (int i = 0; i < WEAR_PARTS.Length; i++)
        {
            wearIDs[i] = setParts != null ? setParts[i] : characterDB.Get_EquipedItemID(WEAR_PARTS[i]);

            if (wearIDs[i] == 0 && WEAR_PARTS[i] != ITEM_TYPE.EQUIP_WEAR_PADS)
            {
                wearIDs[i] = -WEAR_PARTS[i].Get_BasicWearUID(characterDB.bodyID);
            }
        }

        bool hasPad = Get_LookOutData(wearIDs[WEAR_PARTS.Length - 1]) != null;

        for (int i = 0; i < WEAR_PARTS.Length; i++)
        {
            ItemLookOutData lookData = Get_LookOutData(wearIDs[i]);
            if (lookData == null) continue;

            string modelPath = lookData.Get_LookOutModelPath(body);
            string matPath = lookData.Get_LookOutMaterialPath(body);
            Process_CharacterAssembly(character, modelPath, matPath, character.layer);

            bool hasOffModel = WEAR_PARTS[i] == ITEM_TYPE.EQUIP_WEAR_JERSEY || WEAR_PARTS[i] == ITEM_TYPE.EQUIP_WEAR_PANTS;
            string offModelPath = lookData.Get_LookOutOffModelPath(body);
            if (hasOffModel && !hasPad && !string.IsNullOrEmpty(offModelPath))
            {
                Process_CharacterAssembly(character, offModelPath, matPath, character.layer);
            }
        }
    }

    /// <summary>
    /// Puts the character's bike on the model: an equipped bike set gives all six parts, else
    /// each slot its worn part or the body's basic part.
    /// </summary>
    public static void Progress_BikeEquip(GameObject character, CharacterDB characterDB)
    {
        if (character == null || characterDB == null) return;

        KEY_CHARACTER_LIST body = (KEY_CHARACTER_LIST)characterDB.bodyID;

        int[] setParts;
        dicBikeSetParts.TryGetValue(characterDB.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_SET), out setParts);

        for (int i = 0; i < BIKE_PARTS.Length; i++)
        {
            int itemID = setParts != null ? setParts[i] : characterDB.Get_EquipedItemID(BIKE_PARTS[i]);
            if (itemID == 0)
            {
                itemID = -BIKE_PARTS[i].Get_BasicBikeUID(characterDB.bodyID);
            }

            ItemLookOutData lookData = Get_LookOutData(itemID);
            if (lookData == null) continue;

            Process_CharacterAssembly(character, lookData.Get_LookOutModelPath(body), lookData.Get_LookOutMaterialPath(body), character.layer);
        }
    }

    /// <summary>
    /// Puts one part on the character in the model's own material, on the given layer.
    /// </summary>
    public static void Process_CharacterAssembly(GameObject character, string modelPath, int layer)
    {
        Process_CharacterAssembly(character, modelPath, null, layer);
    }

    /// <summary>
    /// Puts one part on the character: the skinned mesh of the model at modelPath, bound to the
    /// character's bones of the same names, in the material at materialPath (the model's own
    /// when there is none), on the given layer. An empty model path adds nothing.
    /// </summary>
    public static void Process_CharacterAssembly(GameObject character, string modelPath, string materialPath, int layer)
    {
        if (character == null || string.IsNullOrEmpty(modelPath)) return;

        GameObject model = Resources.Load<GameObject>(modelPath);
        if (model == null)
        {
            Debug.LogError("AssemblyCharacter model not found : " + modelPath);
            return;
        }

        GameObject parts = new GameObject(modelPath);
        parts.layer = layer;
        parts.transform.SetParent(character.transform, false);

        SkinnedMeshRenderer partsRenderer = parts.AddComponent<SkinnedMeshRenderer>();
        SkinnedMeshRenderer modelRenderer = model.GetComponentInChildren<SkinnedMeshRenderer>(true);
        if (modelRenderer != null)
        {
            partsRenderer.sharedMesh = modelRenderer.sharedMesh;
            partsRenderer.sharedMaterials = modelRenderer.sharedMaterials;

            Transform[] bones = new Transform[modelRenderer.bones.Length];
            for (int i = 0; i < bones.Length; i++)
            {
                bones[i] = Find_Bone(character.transform, modelRenderer.bones[i]);
            }
            partsRenderer.bones = bones;
            partsRenderer.rootBone = Find_Bone(character.transform, modelRenderer.rootBone);
        }

        if (!string.IsNullOrEmpty(materialPath))
        {
            Material material = Resources.Load<Material>(materialPath);
            if (material != null)
            {
                partsRenderer.sharedMaterial = material;
            }
        }

        partsRenderer.enabled = true;
        parts.SetActive(true);
    }

    // 아이템의 룩아웃 (없는 아이템이면 null)
    private static ItemLookOutData Get_LookOutData(int itemID)
    {
        if (itemID == 0) return null;

        ItemData item = TableManager.GetInstance().Get_DBItem(itemID);
        if (item == null) return null;

        return TableManager.GetInstance().GetItemLookOutData(item.lookOutInfo);
    }

    // 캐릭터 뼈대에서 같은 이름의 뼈를 찾음
    private static Transform Find_Bone(Transform root, Transform bone)
    {
        if (bone == null) return null;
        if (root.name == bone.name) return root;

        foreach (Transform child in root)
        {
            Transform found = Find_Bone(child, bone);
            if (found != null) return found;
        }
        return null;
    }
}
