using UnityEngine;


//shop product 상품 선택 시 상태 정보.

public class ProductStateInfo : MonoBehaviour
{
    [SerializeField]
    private UILabel speedInfoLabel;
    [SerializeField]
    private UILabel zeroToHundredInfoLabel; //0~100속도 속도.
    [SerializeField]
    private UILabel duabilityInfoLabel; //내구력.
    [SerializeField]
    private UILabel jumpInfoLabel; //jump 힘.
    [SerializeField]
    private UILabel handlingLabel; //maximum bit.
    [SerializeField]
    private UILabel boosterLabel; //부스터 충전 속도.

    //상품 정보에 대한 상태 표시.
    public void SetStateInfo(ref ItemData shopProductItem)
    {
        // Every attribute gets looked up again in the item table through its statKey, and that
        // row's item type picks which label shows the value.
        for (int i = 0; i < shopProductItem.attributeList.Count; i++)
        {
            //상품의 스텟 기본 정보들. 
            //TOPSPEED, ZERO_TO_HUNDRED(0~100속도), RUNSPEED(내구력), JUMP(점프 힘), MAXBOOSTER, BOOSTER_CHARGE(부스터 시간 충전).
            //ITEM_TYPE.
            ItemAttributeInfo tempAttributeInfo = shopProductItem.attributeList[i];
            // Get_DBItem has no null check in front of it, so every statKey in the list needs a
            // matching table row.
            ItemData shopItemData = TableManager.GetInstance().Get_DBItem(tempAttributeInfo.statKey);

            //최고 속도 표시.
            if (shopItemData.Check_ItemType(ITEM_TYPE.STAT_TOPSPEED) == true)
            {
                speedInfoLabel.text = tempAttributeInfo.statValue.ToString();
                continue;
            } //0~100속도.
            else if (shopItemData.Check_ItemType(ITEM_TYPE.STAT_ZERO_TO_HUNDRED) == true)
            {
                zeroToHundredInfoLabel.text = tempAttributeInfo.statValue.ToString();
                continue;
            } //내구력.
            else if (shopItemData.Check_ItemType(ITEM_TYPE.STAT_RUNSPEED) == true)
            {
                duabilityInfoLabel.text = tempAttributeInfo.statValue.ToString();
                continue;
            } //Jump 힘.
            else if (shopItemData.Check_ItemType(ITEM_TYPE.STAT_JUMP) == true)
            {
                jumpInfoLabel.text = tempAttributeInfo.statValue.ToString();
                continue;
            } //Maximum Bit.
            else if (shopItemData.Check_ItemType(ITEM_TYPE.STAT_MAXBOOSTER) == true)
            {
                // STAT_MAXBOOSTER is written into handlingLabel, so the label name and the stat it
                // shows are not the same.
                handlingLabel.text = tempAttributeInfo.statValue.ToString();
                continue;
            } //부스터 충전 시간.
            else if (shopItemData.Check_ItemType(ITEM_TYPE.STAT_BOOSTER_CHARGE) == true)
            {
                boosterLabel.text = tempAttributeInfo.statValue.ToString();
                continue;
            }
        }//for (int i=0; i<shopProductItem.attributeList.Count; i++)
    }

}
