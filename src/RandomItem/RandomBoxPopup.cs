/*
 * Plays the random box opening popup and then lists the rewards it granted. Init_RandBox is called
 * first to show the box with its tier material and sprite. When the opening animation reaches its
 * event, ShowBoxContents calls Progress_ShowRewardPopup, which grants the box's items to the
 * character and shows the reward panel. Progress_InitItem adds one RandomRewardItem to the grid
 * per reward and records it in objs. Button_ClosePopup destroys those entries, hides everything
 * and refreshes the home tutorial while it is unfinished.
 */
using System.Collections.Generic;
using Tutorial;
using UnityEngine;
using UnityEngine.UI;

public class RandomBoxPopup : MonoBehaviour
{
    [Header("박스 관련")]
    [Header("박스 애니메이션")]
    [SerializeField] private Animator myAnimator;
    [Header("박스 메쉬")]
    [SerializeField] private SkinnedMeshRenderer meshRender;
    [SerializeField] private UISprite randBoxSprite;
    [SerializeField] private GameObject textObj;

    [Header("보상 팝업 관련")]
    [SerializeField] private GameObject rewardPopup;
    [SerializeField] private UIGrid rewardGrid;

    [Header("보상 아이템 프리펩")]
    [SerializeField] private GameObject rewardItemPrefab;
    /// <summary>
    /// Reward entries spawned for the current opening. They are kept so that closing can destroy
    /// them before the next box is shown.
    /// </summary>
    private List<GameObject> objs = new List<GameObject>();
    private RandomBox selectRandBox;

    [Header("튜토리얼용 확인 화살표")]
    [SerializeField] private GameObject tutorialOKArrow;
    [Header("튜토리얼용 확인 화살표")]
    [SerializeField] private TutorialHomeManager homeTutorialManager;

    private void Update()
    {
        bool animPlay = myAnimator.GetBool("BoxOpen");

        if (animPlay == false && rewardPopup.activeSelf == false)
        {
            if (Input.anyKeyDown == true)
            {
            }
        }
    }

    #region 랜덤박스 초기화 파트
    public void Init_RandBox(RandomBox boxInfo, Material boxMaterial)
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        gameObject.SetActive(true);
        meshRender.material = boxMaterial;
        selectRandBox = boxInfo;
        randBoxSprite.spriteName = TableManager.Get_BoxSprite(boxInfo.Get_BoxID());
        textObj.SetActive(true);
    }
    #endregion

    #region 보상 팝업 초기화 파트

    // 애니메이션 이벤트가 호출해줄 함수.
    public void Progress_ShowRewardPopup()
    {
        // Guards against a second call while the reward panel is up, so the box's items are
        // granted only once per showing.
        if (rewardPopup.gameObject.activeSelf == true)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        CharacterDB myCharacter = ItemDB.Get_CharacterDB();

        myCharacter.Progress_ObtainItemFromRandomBox(selectRandBox);

        // Resetting before PlayForward makes the scale tween start from its first frame each time,
        // not from where the last opening left it.
        rewardPopup.GetComponent<TweenScale>().ResetToBeginning();
        rewardPopup.GetComponent<TweenScale>().PlayForward();

        rewardPopup.gameObject.SetActive(true);
        textObj.SetActive(false);

        /* 튜토리얼용 정보 */
        tutorialOKArrow.SetActive(!ItemDB.Check_TutorialFinished_All());
    }

    public void Button_ClosePopup()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        // Destroys entries in list order and then clears the list, so objs never keeps references
        // to destroyed objects.
        for (int i = 0; i < objs.Count; i++)
        {
            Destroy(objs[i].gameObject);
        }
        objs.Clear();

        rewardPopup.SetActive(false);
        gameObject.SetActive(false);

        /* 튜토리얼용 코드 */
        if (!ItemDB.Check_TutorialFinished_All())
        {
            homeTutorialManager.Refresh_HomeTutorial();
        }
    }

    public void Progress_InitItem(int type, int itemKey, int itemAmount)
    {
        GameObject rewardItemObj = Instantiate(rewardItemPrefab, rewardGrid.transform);

        RandomItem.RandomRewardItem item = rewardItemObj.GetComponent<RandomItem.RandomRewardItem>();

        // A type that matches none of these cases leaves the new entry uninitialised, yet it is
        // still placed in the grid and recorded for closing.
        switch (type)
        {
            // 장비
            case 42999999:
                item.Init_EquipItemInfo(itemKey, itemAmount);
                break;

            // 강화 재료
            case 10700100:
                item.Init_EnchantItemInfo(itemKey, itemAmount);
                break;

            // 소모품
            case 10900100:
                item.Init_ConsumItemInfo(itemKey, itemAmount);
                break;
        }

        // Repositioning after each instantiate lays the grid out again with the new entry
        // included.
        rewardGrid.Reposition();
        objs.Add(rewardItemObj);
    }

    #endregion
}

namespace RandomItem
{

    public class RandomRewardItem : MonoBehaviour
    {
        private ItemData itemData;

        [Header("사전 할당된 아틀라스")]
        [SerializeField] private UIAtlas equipAtlas;
        [SerializeField] private UIAtlas enchantAtlas;
        [SerializeField] private UIAtlas consumAtlas;

        [Header("변경될 아이템 스프라이트")]
        [SerializeField] private UISprite itemSprite;

        [Header("장비 패널")]
        [SerializeField] private GameObject equipPanel;
        [SerializeField] private UISprite equipClass;
        [SerializeField] private UISprite[] equipStar;

        [Header("카운팅 패널")]
        [SerializeField] private GameObject countPanel;
        [SerializeField] private UILabel countLabel;

        public void Init_EquipItemInfo(int itemKey, int itemAmount)
        {
            string tItemSpriteName = TableManager.GetInstance().Get_ItemIcon(itemKey, ItemDB.Get_CharacterDB());
            itemData = TableManager.GetInstance().Get_DBItem(itemKey);

            itemSprite.atlas = equipAtlas;
            Set_ItemSprite(tItemSpriteName);

            // 여기서는 인벤 돌리지 않는다. 이미 넣어둔 상태니까
            // 인벤 돌릴 필요도 없을 듯.

            equipClass.spriteName = TableManager.Get_GradeSpriteName(itemData.itemGrade);

            equipPanel.SetActive(true);
            countPanel.SetActive(false);
        }

        public void Init_EnchantItemInfo(int itemKey, int itemAmount)
        {
            // The material sprite is looked up by casting the key straight to ITEM_MATERIAL, so
            // the key must equal that enum's value.
            string tItemSpriteName = TableManager.Get_MaterialSpriteName((ITEM_MATERIAL)itemKey);

            itemSprite.atlas = enchantAtlas;
            Set_ItemSprite(tItemSpriteName);
            // For example, an amount of 3 shows as x3.
            countLabel.text = string.Format("x{0}", itemAmount);

            // These toggles must follow Set_ItemSprite, which turns the equip panel on and the
            // count panel off. Reversing the order would leave the equip panel visible.
            equipPanel.SetActive(false);
            countPanel.SetActive(true);
        }

        public void Init_ConsumItemInfo(int itemKey, int itemAmount)
        {
            string tItemSpriteName = TableManager.Get_ConsumableItemSpriteName(itemKey);

            itemSprite.atlas = consumAtlas;
            Set_ItemSprite(tItemSpriteName);
            countLabel.text = string.Format("x{0}", itemAmount);

            equipPanel.SetActive(false);
            countPanel.SetActive(true);
        }

        /// <summary>
        /// Assigns the sprite and resizes it to its native pixel size. It also sets the equip
        /// layout as a default, which the enchant and consumable paths then override.
        /// </summary>
        private void Set_ItemSprite(string tSpriteName)
        {
            itemSprite.spriteName = tSpriteName;
            itemSprite.MakePixelPerfect();

            equipPanel.SetActive(true);
            countPanel.SetActive(false);
        }
    }

}

#region 이벤트 파트
namespace AnimationEvent
{
    /// <summary>
    /// Sits on the animated box so an animation clip event can reach the popup.
    /// AniClipEvent_ShowContents only forwards to Progress_ShowRewardPopup.
    /// </summary>
    public class ShowBoxContents : MonoBehaviour
    {
        [SerializeField] private RandomBoxPopup randomBoxPopup;

        public void AniClipEvent_ShowContents()
        {
            randomBoxPopup.Progress_ShowRewardPopup();
        }
    }
}
#endregion
