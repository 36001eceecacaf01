using UnityEngine;

/// <summary>
/// One of the three material rewards of the disassemble panel: the material's icon and the amount
/// the queued items give back.
/// </summary>
public class DisassembleReward : MonoBehaviour
{
    [Header("재료 정보")]
    [SerializeField]
    private UISprite materialSprite;
    [SerializeField]
    private UILabel amountLabel;

    public void Init_RewardItem(int itemKey, int amount)
    {
        // 재료 ID 는 ITEM_MATERIAL 과 같은 값
        materialSprite.spriteName = TableManager.Get_MaterialSpriteName((ITEM_MATERIAL)itemKey);
        amountLabel.text = string.Format("X{0}", amount);
    }
}
