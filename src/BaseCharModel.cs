using UnityEngine;

/// <summary>
/// Base of a character model that is dressed part by part (the shop and inventory preview, the
/// race's AI riders): each part is a skinned mesh put on the model by AssemblyCharacter.
/// </summary>
[RequireComponent(typeof(Animator))]
public class BaseCharModel : MonoBehaviour
{
    /// <summary>
    /// Puts one part on the model: the part's model ("..._setup") and its material, as a
    /// look-out row or an AI row gives them. An empty model path adds nothing.
    /// </summary>
    public void Progress_AddEquipmentPartsByItemData(string modelPath, string materialPath)
    {
        AssemblyCharacter.Process_CharacterAssembly(this.gameObject, modelPath, materialPath, this.gameObject.layer);
    }

    // 파츠를 다 붙인 뒤 애니메이터를 새 모델에 다시 묶음
    public void SetAnimator()
    {
        Animator animator = GetComponent<Animator>();
        if (animator == null) return;

        animator.Rebind();
    }
}
