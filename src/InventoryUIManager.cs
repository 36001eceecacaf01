/*
 * Drives the inventory screen: it builds item cards for the wear and bike tabs from the character
 * data, tracks which card is marked as worn for each item type, previews a picked item on a 3D
 * model with stat gages, and routes card clicks either to equipping or to the upgrade and
 * disassemble popup. Awake loads the item data and caches characterDB. Start then uses it to spawn
 * the model, open the wear tab and begin loading the home scene in the background without
 * activating it. While the tutorial is unfinished, most buttons return early and toggles,
 * scrolling, upgrade and disassemble are blocked. Leaving fades out, then activates the preloaded
 * home scene.
 */
using DownHillMasters;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Gets fadeInDuration, showDuration, fadeOutDuration and the FadeOut(duration, method name) call
/// used when leaving the screen from BaseScene.
/// </summary>
public class InventoryUIManager : BaseScene
{
    /// <summary>
    /// The numeric values 0, 1 and 2 also serve as indexes into panels through
    /// Progress_TapPanelControl, so panels must be ordered WEAR, BIKE, ITEM.
    /// </summary>
    public enum InventoryTap
    {
        WEAR,
        BIKE,
        ITEM
    }

    /// <summary>
    /// Set in Awake to the instance that woke most recently.
    /// </summary>
    public static InventoryUIManager Instance;
    /// <summary>
    /// Current tab. Card clicks and Refresh_Material treat WEAR as wear and any other value, ITEM
    /// included, as bike.
    /// </summary>
    public InventoryTap inventoryTap;

    [SerializeField] private GameObject blockPanel;

    [Header("캐릭터 생성 위치")]
    [SerializeField] private Transform modelPosition;

    [Header("재화라벨들")]
    [SerializeField] private UILabel goldLabel;
    [SerializeField] private UILabel cashLabel;

    [Header("강화 재료 관리")]
    [SerializeField] private MaterialItem[] enchantMaterials;

    [Header("아이템 보이기 패널들")]
    [SerializeField] private GameObject[] panels;

    [Header("오브젝트 생성 그리드")]
    [SerializeField] private UIGrid wearGrid;
    [SerializeField] private UIGrid bikeGrid;
    [SerializeField] private UIScrollView wearScrollView;
    [SerializeField] private UIScrollView bikeScrollView;

    [Header("토글 오브젝트")]
    [SerializeField] private UIToggle[] wearToggles;
    [SerializeField] private UIPanel wearPanel;
    [SerializeField] private UIToggle[] bikeToggles;
    [SerializeField] private UIPanel bikePanel;

    [Header("인벤토리 왼쪽 팝업 설정")]
    [SerializeField] private InventoryLeftPopup inventoryLeftPopup;

    [Header("인벤토리 능력치 보기 설정")]
    [SerializeField] private TotalAbility totalAbility;
    [SerializeField] private GageStatInfo[] gages;
    

    [Header("소비 아이템 설정")]
    [SerializeField] private ConsumableItemSlot activeItemSlot;
    [SerializeField] private ConsumableItemSlot passiveItemSlot;

    [Header("소비 아이템 설정")]
    private ConsumableItemUI currentActiveUI;
    private ConsumableItemUI currentPassiveUI;

    [Header("캐쉬샵 팝업")]
    [SerializeField] private CashShopPopup cashShopPopup;

    [Header("아이템 UI 프리펩")]
    [SerializeField] private ItemInfoUI itemPrefab;

    [Header("버튼 비활성화 오브젝트")]
    [SerializeField] private GameObject upgradeDisableObj;
    [SerializeField] private GameObject disassembleDisableObj;

    private CharacterDB characterDB;

    private ShopInvenChar characterObj;
    
    /// <summary>
    /// 아이템 강화, 해체 체크를 위한 변수
    /// </summary>
    private ItemInfoUI selectUI;

    /// <summary>
    /// Cards in grid order: every item from the character's lists, then four empty cards.
    /// Init_WearItem and Init_BikeItem rebuild these lists from scratch.
    /// </summary>
    private List<ItemInfoUI> wearInfoUIs = new List<ItemInfoUI>();
    private List<ItemInfoUI> bikeInfoUIs = new List<ItemInfoUI>();

    /// <summary>
    /// 착용 중인 아이템만 관리 하기 위한 딕셔너리
    /// </summary>
    private Dictionary<ITEM_TYPE, ItemInfoUI> wearUIs = new Dictionary<ITEM_TYPE, ItemInfoUI>();
    

    /// <summary>
    /// 착용 중인 바이크만 관리 하기 위한 딕셔너리
    /// </summary>
    private Dictionary<ITEM_TYPE, ItemInfoUI> bikeUIs = new Dictionary<ITEM_TYPE, ItemInfoUI>();

    private CharacterButtonInfo playerInfo;

    [Header("캐릭터 프로필")]
    [SerializeField] private ProfilePopup profile;

    [Header("튜토리얼 화살표 Obj")]
    [SerializeField] private GameObject tutoItemArrowObj;

    [Header("튜토리얼 인벤토리 시작 부분")]
    [SerializeField] GameObject inventoryTutorial;

    [Header("튜토리얼 메인 버튼 비활성 Obj")]
    [SerializeField] private GameObject toturialMainDisable;

    [Header("튜토리얼 메인 화살표 Obj")]
    [SerializeField] private GameObject toturialMainArrowObj;

    /// <summary>
    /// 튜토리얼 때 강화재료 비활성화를 위한 재료들
    /// </summary>
    private ITEM_MATERIAL[] wearMaterial = { ITEM_MATERIAL.ENCHANTITEM_09_PLASTIC_PANEL, ITEM_MATERIAL.ENCHANTITEM_13_SRWING_MACHINE, ITEM_MATERIAL.ENCHANTITEM_14_GLUE };
    /// <summary>
    /// Bike counterpart of wearMaterial; entry i is given to enchantMaterials[i].
    /// </summary>
    private ITEM_MATERIAL[] bikeMaterial = { ITEM_MATERIAL.ENCHANTITEM_07_SPANNER, ITEM_MATERIAL.ENCHANTITEM_02_MD400, ITEM_MATERIAL.ENCHANTITEM_06_COMPRESSOR };

    [Header("튜토리얼때 비활성화 할 토글들")]
    [SerializeField] private UIToggle[] tutoToggles;

    [Header("튜토리얼때 비활성화 할 스크롤 기능")]
    [SerializeField] private UIScrollView tutoWearScrollView;

    private void Awake()
    {
        Instance = this;

        // Loading must come first, because characterDB is read from it two lines down and most
        // later methods, starting with Start, use that cached reference.
        ItemDB.Set_Load();
        ItemDB.Get_Instance();

        characterDB = ItemDB.Get_CharacterDB();
        playerInfo = new CharacterButtonInfo((KEY_CHARACTER_LIST)characterDB.bodyID);

    }

    private void OnDestroy()
    {
        // Saves here as well as in OnApplicationFocus, so progress is written when the scene
        // unloads.
        ItemDB.Progress_Save();
    }

    private void Start()
    {
        // Registers Progress_EscEvent as this screen's escape handler.
        InputManager.Instance().Init_ESCAction(Progress_EscEvent);

        Refresh_MoneyType();

        // The model is created here so characterObj exists before any card click or preview
        // reaches Refresh_CharacterEquip or Progress_PreEquipItem.
        Progress_CreateInventoryCharacter();
        Button_Wear();

        // Starts loading the home scene now, held back by allowSceneActivation, so leaving the
        // screen only has to activate it.
        StartCoroutine(Progress_LoadHomeAsync());

        // Tutorial lock: shows the tutorial, keeps the upgrade and disassemble blocks on, turns
        // off the toggle colliders so they can't be clicked, and stops the wear list from
        // scrolling. It runs after Button_Wear, whose rebuild has already cleared each card's
        // tutorial state and hidden the item arrow.
        if (!ItemDB.Check_TutorialFinished_All())
        {
            inventoryTutorial.SetActive(true);
            upgradeDisableObj.SetActive(true);
            disassembleDisableObj.SetActive(true);
            

            for (int i = 0; i < tutoToggles.Length; i++)
            {
                tutoToggles[i].GetComponent<BoxCollider>().enabled = false;
            }

            toturialMainDisable.SetActive(true);

            tutoWearScrollView.enabled = false;
        }
    }

    private void Update()
    {
        // Redraws gold and cash every frame, so currency changes made in popups show without an
        // explicit refresh.
        Refresh_MoneyType();
    }

    private void OnApplicationFocus(bool focus)
    {
        // Runs whether focus is gained or lost, since the flag is not checked.
        ItemDB.Progress_Save();
    }

    public bool Check_LeftPanelActive()
    {
        // Progress_InfoUIHandle uses this to send card clicks to the popup instead of equipping.
        return inventoryLeftPopup.gameObject.activeSelf;
    }

    /// <summary>
    /// Equips the card's item without the popup and tutorial checks that Progress_InfoUIHandle
    /// makes, then redraws the model and the worn marks for the current tab.
    /// </summary>
    public void Regist_ItemInfo(ItemInfoUI tInfoUI)
    {
        ItemDB.Get_CharacterDB().Progress_EquipItem(tInfoUI.Get_ItemUID());
        Refresh_CharacterEquip();

        if (inventoryTap == InventoryTap.WEAR)
        {
            Progress_WearUIsActive(tInfoUI);
        }
        else
        {
            Progress_BikeUIsActive(tInfoUI);
        }
    }

    /// <summary>
    /// Handle set by Progress_LoadHomeAsync; LoadNextScene releases it.
    /// </summary>
    AsyncOperation homeAsync;

    public void Progress_InfoUIHandle(ItemInfoUI tInfoUI)
    {
        // With the popup open, a click picks the card for upgrade or disassembly rather than
        // equipping it.
        if (Check_LeftPanelActive())
        {
            inventoryLeftPopup.Progress_ItemHandler(tInfoUI);
        }
        else
        {
            // During the tutorial, equipping advances the tutorial step to INVENTORY_EQUIP_ITEM,
            // removes the main-screen block and shows the main arrow object.
            if (ItemDB.Check_TutorialFinished_All() == false)
            {
                ItemDB.Set_TutorialVersion(UserInformation.E_TUTORIAL_CHECK.INVENTORY_EQUIP_ITEM);
                toturialMainDisable.SetActive(false);

                toturialMainArrowObj.SetActive(true);
            }

            // The data is updated first so the model redraw and the worn marks read the new
            // equipment.
            ItemDB.Get_CharacterDB().Progress_EquipItem(tInfoUI.Get_ItemUID());
            Refresh_CharacterEquip();

            if (inventoryTap == InventoryTap.WEAR)
            {
                Progress_WearUIsActive(tInfoUI);
            }
            else
            {
                Progress_BikeUIsActive(tInfoUI);
            }
        }
    }

    /// <summary>
    /// 슈트 / 세트 착용 시 착용 UI 관리하는 메소드
    /// </summary>
    /// <param name="tInfoUI"></param>
    private void Progress_WearUIsActive(ItemInfoUI tInfoUI)
    {
        ItemData itemData = tInfoUI.Get_ItemData();

        // A set replaces every part. Each card recorded in wearUIs is unmarked, but its entry
        // stays in the dictionary until a single part is worn again.
        if (itemData.Check_TypeIsWearSet())
        {
            foreach (var item in wearUIs)
            {
                item.Value.Refresh_Equip(false);
            }
        }
        else
        {
            // A single part ends a worn set. The set's key is removed first, so the recursive
            // calls below skip this branch and only re-mark their own slot.
            if (wearUIs.ContainsKey(ITEM_TYPE.EQUIP_WEAR_SET))
            {
                wearUIs[ITEM_TYPE.EQUIP_WEAR_SET].Refresh_Equip(false);

                wearUIs.Remove(ITEM_TYPE.EQUIP_WEAR_SET);

                // Ending the set puts the basic parts back on in the other slots, so their cards
                // are marked worn again.
                for (int i = 0; i < wearInfoUIs.Count; i++)
                {
                    if (wearInfoUIs[i] != tInfoUI && wearInfoUIs[i].Get_ItemData() != null && characterDB.Check_ItemIsEquip(wearInfoUIs[i].Get_ItemUID()))
                    {
                        Progress_WearUIsActive(wearInfoUIs[i]);
                    }
                }
            }
        }

        // For the first item of its type the card is registered directly, so the next check finds
        // the same card and only marks it.
        if (wearUIs.ContainsKey(tInfoUI.Get_MyItemType()) == false)
        {
            wearUIs.Add(tInfoUI.Get_MyItemType(), tInfoUI);
        }

        // Another card held this type, so it is unmarked and replaced, keeping one marked card per
        // type. Example: jersey A is worn and jersey B is clicked; A is unmarked, wearUIs[JERSEY]
        // becomes B, and B is marked.
        if (tInfoUI != wearUIs[tInfoUI.Get_MyItemType()])
        {
            if (wearUIs[tInfoUI.Get_MyItemType()] != null)
            {
                wearUIs[tInfoUI.Get_MyItemType()].Refresh_Equip(false);
            }

            wearUIs[tInfoUI.Get_MyItemType()] = tInfoUI;
        }

        tInfoUI.Refresh_Equip(true);
    }

    /// <summary>
    /// 바이크 셋트 착용 시 착용 UI 관리하는 메소드
    /// </summary>
    /// <param name="tInfoUI"></param>
    private void Progress_BikeUIsActive(ItemInfoUI tInfoUI)
    {
        ItemData itemData = tInfoUI.Get_ItemData();

        if (itemData.Check_TypeIsBikeSet())
        {
            foreach (var item in bikeUIs)
            {
                item.Value.Refresh_Equip(false);
            }
        }
        else
        {
            if (bikeUIs.ContainsKey(ITEM_TYPE.EQUIP_BIKE_SET))
            {
                bikeUIs[ITEM_TYPE.EQUIP_BIKE_SET].Refresh_Equip(false);

                bikeUIs.Remove(ITEM_TYPE.EQUIP_BIKE_SET);

                // Ending the set puts the basic parts back on in the other slots, so their cards
                // are marked worn again.
                for (int i = 0; i < bikeInfoUIs.Count; i++)
                {
                    if (bikeInfoUIs[i] != tInfoUI && bikeInfoUIs[i].Get_ItemData() != null && characterDB.Check_ItemIsEquip(bikeInfoUIs[i].Get_ItemUID()))
                    {
                        Progress_BikeUIsActive(bikeInfoUIs[i]);
                    }
                }
            }
        }


        // Unlike the wear version, a null placeholder is added here. The next branch therefore
        // runs for a new type, the null check skips unmarking, and tInfoUI is stored, which ends
        // in the same state.
        if (bikeUIs.ContainsKey(tInfoUI.Get_MyItemType()) == false)
        {
            bikeUIs.Add(tInfoUI.Get_MyItemType(), null);
        }

        if (tInfoUI != bikeUIs[tInfoUI.Get_MyItemType()])
        {
            if (bikeUIs[tInfoUI.Get_MyItemType()] != null)
            {
                bikeUIs[tInfoUI.Get_MyItemType()].Refresh_Equip(false);
            }

            bikeUIs[tInfoUI.Get_MyItemType()] = tInfoUI;
        }

        tInfoUI.Refresh_Equip(true);
    }

    /// <summary>
    /// 인벤토리 캐릭터 생성 메소드
    /// </summary>
    private void Progress_CreateInventoryCharacter()
    {
        // The prefab path is derived from the character data, and the copy is parented to
        // modelPosition.
        GameObject model = Resources.Load(Defines.ShopInvenCharPath.Get_CharacterPath(characterDB)) as GameObject;
        GameObject copyObj = Instantiate(model, modelPosition);

        characterObj = copyObj.GetComponent<ShopInvenChar>();

        // Applies the current equipment to the freshly spawned model.
        Refresh_CharacterEquip();
    }

    public void Progress_TutoArrowDisactive()
    {
        tutoItemArrowObj.SetActive(false);
    }

    IEnumerator Progress_LoadHomeAsync()
    {
        homeAsync = SceneManager.LoadSceneAsync(KeyEnum.GetKeyValue(KEY_SCENE_LIST.KEY_HOME_SCENE));
        homeAsync.allowSceneActivation = false;

        // With allowSceneActivation false, Unity holds the load at progress 0.9. The loop ends
        // there and the scene waits, loaded but inactive, for LoadNextScene.
        while (homeAsync.progress < 0.9f)
        {
            yield return null;
        }
    }

    public void Progress_ConsumItemEquipSlot(ConsumableItemUI equipSlot)
    {
        // Stores the chosen key in the character data for the matching slot and re-initialises
        // that slot. The previously chosen card is refreshed before the new one, so both redraw
        // after the key has changed.
        if (equipSlot.Check_ActiveType())
        {
            characterDB.useActiveItem = equipSlot.Get_ItemKey();

            activeItemSlot.Init_Data();

            if (currentActiveUI != null)
            {
                currentActiveUI.Refresh_ItemInfo();
            }

            equipSlot.Refresh_ItemInfo();
            currentActiveUI = equipSlot;
        }
        else
        {
            characterDB.usePassiveItem = equipSlot.Get_ItemKey();

            passiveItemSlot.Init_Data();

            if (currentPassiveUI != null)
            {
                currentPassiveUI.Refresh_ItemInfo();
            }

            equipSlot.Refresh_ItemInfo();
            currentPassiveUI = equipSlot;
        }
    }

    /// <summary>
    /// Lets a card that starts out chosen register itself, so the next equip can refresh it.
    /// </summary>
    public void Init_ConsumUI(ConsumableItemUI ui)
    {
        if (ui.Check_ActiveType())
        {
            currentActiveUI = ui;
        }
        else
        {
            currentPassiveUI = ui;
        }
    }

    /// <summary>
    /// Redraws the chosen active card, then forgets it. Nothing happens if no card is chosen.
    /// </summary>
    public void Progress_DeSelectActive()
    {
        if (currentActiveUI != null)
        {
            currentActiveUI.Refresh_ItemInfo();
            currentActiveUI = null;
        }
    }

    /// <summary>
    /// Passive counterpart of Progress_DeSelectActive.
    /// </summary>
    public void Progress_DeSelectPassive()
    {
        if (currentPassiveUI != null)
        {
            currentPassiveUI.Refresh_ItemInfo();
            currentPassiveUI = null;
        }
    }

    /// <summary>
    /// Redraws the model from the worn items, using characterObj from
    /// Progress_CreateInventoryCharacter.
    /// </summary>
    public void Refresh_CharacterEquip()
    {
        characterObj.Progress_CharacterEquip();
    }

    /// <summary>
    /// 프리뷰 캐릭터에서 선택한 아이템을 장착한 것처럼 보고 스탯 비교 게이지를 보여주기 위한 메소드
    /// </summary>
    /// <param name="itemdata"></param>
    public void Progress_PreEquipItem(ItemInfoUI tSelectUI,  ItemData itemdata)
    {
        // The previous card is deselected only when a different card was picked. The new card is
        // stored but not selected here.
        if (selectUI != null)
        {
            if (selectUI != tSelectUI)
            {
                selectUI.Progress_Select(false);
            }
        }

        // Kept for Button_Upgrade, Init_SelectFalse and Refresh_SelectInfo.
        selectUI = tSelectUI;

        Refresh_StatGage(itemdata);

        // Shows the item on the model by ID as a preview only; the character data is not changed.
        characterObj.Progress_PreEquipItem(itemdata.itemID);
    }
    
    private void Refresh_StatGage(ItemData itemData)
    {
        // Every gage is first drawn from what is worn, so each modifier shows the change from it.
        // Each gage then shows the sum that equipping the item gives, its own stats or not (a set,
        // or a part that takes a set off, changes the others too).
        Refresh_StatGage();
        for (int j = 0; j < gages.Length; j++)
        {
            if (itemData.Check_TypeIsWear())
            {
                gages[j].Refresh_WearItem(itemData);
            }
            else
            {
                gages[j].Refresh_BikeItem(itemData);
            }
        }
    }

    /// <summary>
    /// Redraws every gage from the worn items alone, with no comparison item.
    /// </summary>
    public void Refresh_StatGage()
    {
        for (int i = 0; i < gages.Length; i++)
        {
            gages[i].Refresh_All();
        }
    }

    public bool Check_LeftPopup(InventoryLeftPopup.LeftPopUp key)
    {
        return inventoryLeftPopup.Check_PanelState(key);
    }

    /// <summary>
    /// Unlike Progress_PreEquipItem, this always deselects the old card, even when it is the same
    /// one, and then selects the new one, so tSelectUI ends up selected.
    /// </summary>
    public void Refresh_SelectInfo(ItemInfoUI tSelectUI)
    {
        if(selectUI != null)
        {
            selectUI.Progress_Select(false);
        }

        selectUI = tSelectUI;
        selectUI.Progress_Select(true);
    }

    /// <summary>
    /// Points the tutorial at one wear card. Empty cards are skipped, the first card whose item ID
    /// equals the fixed ID below is enabled, and every real card after it is disabled. Cards before
    /// the match keep the disabled state Init_WearItem gave them.
    /// </summary>
    public void Progress_TutoWearItems()
    {
        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            bool targetFound = false;
            tutoItemArrowObj.SetActive(true);

            for (int i = 0; i < wearInfoUIs.Count; i++)
            {
                if (wearInfoUIs[i].Get_ItemData() != null)
                {
                    if (targetFound)
                    {
                        wearInfoUIs[i].Progress_TutorialSetting(false);
                    }
                    else
                    {
                        if (wearInfoUIs[i].Get_ItemData().itemID == 42020403)
                        {
                            wearInfoUIs[i].Progress_TutorialSetting(true);
                            targetFound = true;
                        }
                    }
                }
            }
        }
    }

    private void Init_WearItem()
    {
        for (int i = 0; i < wearInfoUIs.Count; i++)
        {
            // Destroy takes effect at the end of the frame, so the list is cleared right away
            // instead of waiting for the objects to go.
            Destroy(wearInfoUIs[i].gameObject);
        }
        wearInfoUIs.Clear();

        var tableItems = characterDB.Get_WearItemData();
        List<int> itemUIDs = new List<int>();

        for (int i = 0; i < tableItems.Count; i++)
        {
            List<ItemData> items = tableItems[i];

            for (int j = 0; j < items.Count; j++)
            {
                ItemData item = items[j];
                var itemUID = item.uID;
                if (characterDB.Check_ItemIsEquip(itemUID))
                {
                    itemUIDs.Add(itemUID);
                    break;
                }
            }

            // One card per item in this list, added in the order the character data returns.
            for (int j = 0; j < items.Count; j++)
            {
                var data = items[j];
                ItemInfoUI item = Progress_CreateItem(data, wearGrid);

                wearInfoUIs.Add(item);
            }
        }

        // The four empty cards trail the real ones. This keeps the i+2 lookup in
        // Progress_WearMiddleButton in range for any real card.
        for (int i = 0; i < 4; i++)
        {
            ItemInfoUI item = Progress_CreateItem(null, wearGrid);

            wearInfoUIs.Add(item);
        }

        // During the tutorial every card starts disabled and the arrow is hidden;
        // Progress_TutoWearItems later enables the one target card.
        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            for (int i = 0; i < wearInfoUIs.Count; i++)
            {
                wearInfoUIs[i].Progress_TutorialSetting(false);
            }

            tutoItemArrowObj.SetActive(false);
        }

        // Enables the grid and repositions it so the new children are laid out.
        wearGrid.enabled = true;
        wearGrid.Reposition();
    }

    private void Init_BikeItem()
    {
        for (int i = 0; i < bikeInfoUIs.Count; i++)
        {
            Destroy(bikeInfoUIs[i].gameObject);
        }

        bikeInfoUIs.Clear();
        // The emptied grid is repositioned before new cards are added. There is no tutorial step
        // here because Button_Bike returns early during the tutorial.
        bikeGrid.Reposition();

        var tableItems = characterDB.Get_BikeItemData();
        List<int> itemUIDs = new List<int>();

        for (int i = 0; i < tableItems.Count; i++)
        {
            List<ItemData> items = tableItems[i];

            for (int j = 0; j < items.Count; j++)
            {
                ItemData item = items[j];
                var itemUID = item.uID;
                if (characterDB.Check_ItemIsEquip(itemUID))
                {
                    itemUIDs.Add(itemUID);
                    break;
                }
            }

            for (int j = 0; j < items.Count; j++)
            {
                var data = items[j];
                ItemInfoUI item = Progress_CreateItem(data, bikeGrid);
                bikeInfoUIs.Add(item);
            }
        }

        for (int i = 0; i < 4; i++)
        {
            ItemInfoUI item = Progress_CreateItem(null, bikeGrid);

            bikeInfoUIs.Add(item);
        }

        bikeGrid.enabled = true;
        bikeGrid.Reposition();
    }

    private ItemInfoUI Progress_CreateItem(ItemData itemData, UIGrid grid)
    {
        // Each card is a child of its grid and gets a back reference to this manager. A null
        // itemData gives a card whose Get_ItemData is null, which the loops here skip.
        GameObject obj = Instantiate(itemPrefab.gameObject, grid.transform);
        ItemInfoUI info = obj.GetComponent<ItemInfoUI>();
        info.inventoryUIManger = this;
        info.Init_ItemData(itemData, 0);

        return info;
    }

    public void Progress_EscEvent()
    {
        // Ignored during the tutorial. Otherwise each press closes one open layer, in the order
        // cash shop, left popup, profile, and only when none is open does it leave for the home
        // scene.
        if(ItemDB.Check_TutorialFinished_All() == false)
        {
            return;
        }

        if (cashShopPopup.gameObject.activeSelf)
        {
            cashShopPopup.Button_ClosePopup();
        }
        else if (inventoryLeftPopup.gameObject.activeSelf)
        {
            inventoryLeftPopup.Button_Close();
        }
        else if(profile.gameObject.activeSelf)
        {
            profile.Button_Close();
        }
        else
        {
            Button_GoHomeScene();
        }
    }

    public void Progress_WearMiddleToggleActive(int index)
    {
        // Ignored while the grid is scrolling to a section. The toggle is set on every call, but
        // the click sound plays only when the index changes: with wearIndex 0, a call with 2 plays
        // it and stores 2, and a second call with 2 is silent.
        if (!Check_TapMove())
        {
            wearToggles[index].Set(true, true);

            if (wearIndex != index)
            {
                SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
                wearIndex = index;
            }
        }
    }

    /// <summary>
    /// Last toggle index for each tab, used only to decide whether the click sound plays.
    /// </summary>
    int wearIndex = 0;
    int bikeIndex = 0;

    public void Progress_BikeMiddleToggleActive(int index)
    {
        if (!Check_TapMove())
        {
            bikeToggles[index].Set(true, true);

            if (bikeIndex != index)
            {
                SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
                bikeIndex = index;
            }
        }
    }

    /// <summary>
    /// True from the start of a scroll to a section until UICenterOnChild calls
    /// Progress_MoveingFinish back; toggle changes are blocked meanwhile.
    /// </summary>
    bool buttonTapMove = false;

    private bool Check_TapMove()
    {
        return buttonTapMove;
    }

    private void Progress_MoveingFinish()
    {
        buttonTapMove = false;
    }

    private void Progress_WearMiddleButton(int index)
    {
        ITEM_TYPE itemType = Get_WearMiddleType(index);

        for (int i = 0; i < wearInfoUIs.Count; i++)
        {
            ItemData itemData = wearInfoUIs[i].Get_ItemData();
            if(itemData == null)
            {
                continue;
            }

            // The grid is centred on the card two places after the first card of this type,
            // shifted 0.05 left in x. If no card has the type, nothing moves and buttonTapMove
            // stays false.
            if (itemData.Check_ItemType(itemType))
            {
                Vector3 offsetPosition = wearInfoUIs[i+2].transform.position;
                offsetPosition = new Vector3(offsetPosition.x - 0.05f, offsetPosition.y, offsetPosition.z);
                wearGrid.GetComponent<UICenterOnChild>().Progress_ItemLeftCenter(offsetPosition, Progress_MoveingFinish);
                buttonTapMove = true;
                break;
            }
        }
    }

    private ITEM_TYPE Get_WearMiddleType(int index)
    {
        // Maps button indexes 0 to 6 to wear slots, with 6 being the set. Any other index falls
        // back to the helmet.
        switch (index)
        {
            case 0: return ITEM_TYPE.EQUIP_WEAR_HELMET;
            case 1: return ITEM_TYPE.EQUIP_WEAR_JERSEY;
            case 2: return ITEM_TYPE.EQUIP_WEAR_PANTS;
            case 3: return ITEM_TYPE.EQUIP_WEAR_GLOVES;
            case 4: return ITEM_TYPE.EQUIP_WEAR_SHOES;
            case 5: return ITEM_TYPE.EQUIP_WEAR_PADS;
            case 6: return ITEM_TYPE.EQUIP_WEAR_SET;
            default:return ITEM_TYPE.EQUIP_WEAR_HELMET;
        }
    }

    private void Progress_BikeMiddleButton(int index)
    {
        ITEM_TYPE itemType = Get_BikeMiddleType(index);

        for (int i = 0; i < bikeInfoUIs.Count; i++)
        {
            ItemData itemData = bikeInfoUIs[i].Get_ItemData();
            if (itemData == null)
            {
                continue;
            }

            if (itemData.Check_ItemType(itemType))
            {
                Vector3 offsetPosition = bikeInfoUIs[i + 2].transform.position;
                offsetPosition = new Vector3(offsetPosition.x - 0.05f, offsetPosition.y, offsetPosition.z);
                bikeGrid.GetComponent<UICenterOnChild>().Progress_ItemLeftCenter(offsetPosition, Progress_MoveingFinish);
                buttonTapMove = true;
                break;
            }
        }
    }
    private ITEM_TYPE Get_BikeMiddleType(int index)
    {
        // Same mapping for bike parts; any other index falls back to the frame.
        switch (index)
        {
            case 0: return ITEM_TYPE.EQUIP_BIKE_FRAME;
            case 1: return ITEM_TYPE.EQUIP_BIKE_SUSPENSION;
            case 2: return ITEM_TYPE.EQUIP_BIKE_GEAR;
            case 3: return ITEM_TYPE.EQUIP_BIKE_SADDLE;
            case 4: return ITEM_TYPE.EQUIP_BIKE_REARTIRE;
            case 5: return ITEM_TYPE.EQUIP_BIKE_FRONTTIRE;
            case 6: return ITEM_TYPE.EQUIP_BIKE_SET;
            default: return ITEM_TYPE.EQUIP_BIKE_FRAME;
        }
    }

    public void Refresh_Material()
    {
        if(inventoryTap == InventoryTap.WEAR)
        {
            Refresh_WearMaterial();
        }
        else
        {
            Refresh_BikeMaterial();
        }
    }

    public void Refresh_MoneyType()
    {
        // Called every frame from Update as well as at start.
        goldLabel.text = characterDB.Get_FinalGold().ToString();
        cashLabel.text = characterDB.Get_FinalCash().ToString();
    }

    private void Refresh_WearMaterial()
    {
        for (int i = 0; i < enchantMaterials.Length; i++)
        {
            enchantMaterials[i].Set_MaterialItem((int)wearMaterial[i]);
        }
    }

    private void Refresh_BikeMaterial()
    {
        for (int i = 0; i < enchantMaterials.Length; i++)
        {
            enchantMaterials[i].Set_MaterialItem((int)bikeMaterial[i]);
        }
    }

    public void Refresh_InventoryUI()
    {
        // The ITEM tab has nothing to rebuild here.
        switch (inventoryTap)
        {
            case InventoryTap.WEAR:
                Refresh_WearTap();
                break;
            case InventoryTap.BIKE:
                Refresh_BikeTap();
                break;
            case InventoryTap.ITEM:
                break;
        }
    }

    private void Refresh_WearTap()
    {
        // Cards first, then materials, the panel switch and plain gages, so a tab opens with no
        // comparison item on the gages.
        Init_WearItem();
        Refresh_WearMaterial();
        Progress_TapPanelControl((int)InventoryTap.WEAR);
        Refresh_StatGage();
    }

    private void Refresh_BikeTap()
    {
        Init_BikeItem();
        Refresh_BikeMaterial();
        Progress_TapPanelControl((int)InventoryTap.BIKE);
        Refresh_StatGage();
    }

    private void Refresh_CounsumItemTap()
    {
        // Only swaps panels; the consumable content is set up by the popup's Init_CounsumItemPanel
        // in Button_ConsumItem.
        Progress_TapPanelControl((int)InventoryTap.ITEM);
    }

    public void Button_Disassemble()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        // Opens the disassemble panel for the current tab and deselects the picked card. After the
        // tutorial only disassembleDisableObj stays on; during it, both stay on.
        inventoryLeftPopup.Init_DisassemblePanel();
        inventoryLeftPopup.Set_InventoryTap(inventoryTap);
        Init_SelectFalse();

        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            upgradeDisableObj.SetActive(true);
            disassembleDisableObj.SetActive(true);
        }
        else
        {
            upgradeDisableObj.SetActive(false);
            disassembleDisableObj.SetActive(true);
        }
        
    }

    public void Button_Upgrade()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        // Passes the last picked card, which is null if nothing has been picked. After the
        // tutorial only upgradeDisableObj stays on.
        inventoryLeftPopup.Init_UpgradePanel(selectUI);
        inventoryLeftPopup.Set_InventoryTap(inventoryTap);

        Init_SelectFalse();

        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            upgradeDisableObj.SetActive(true);
            disassembleDisableObj.SetActive(true);
        }
        else
        {
            upgradeDisableObj.SetActive(true);
            disassembleDisableObj.SetActive(false);
        }
        
    }

    private void Init_SelectFalse()
    {
        if(selectUI != null)
        {
            selectUI.Progress_Select(false);
        }
    }

    public void Progress_DisableObjFalse()
    {
        // Removes both blocks once the tutorial is over; during it, both stay on.
        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            upgradeDisableObj.SetActive(true);
            disassembleDisableObj.SetActive(true);
        }
        else
        {
            upgradeDisableObj.SetActive(false);
            disassembleDisableObj.SetActive(false);
        }
    }

    public void Button_Wear()
    {
        // Has no tutorial guard, because Start uses it to open the first tab. It rebuilds the tab,
        // turns on the first section toggle, and resets the scroll panel's position and clip
        // offset to fixed start values.
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        inventoryTap = InventoryTap.WEAR;

        Refresh_WearTap();
        wearToggles[0].Start();
        wearToggles[0].Set(true, false);
        wearPanel.transform.localPosition = new Vector3(-26.00003f, -27.53949f, 0);
        wearPanel.clipOffset = Vector2.zero;

        inventoryLeftPopup.Set_InventoryTap(inventoryTap);
    }

    public void Button_Bike()
    {
        // Blocked during the tutorial; otherwise does for the bike tab what Button_Wear does for
        // wear.
        if(ItemDB.Check_TutorialFinished_All() == false)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        inventoryTap = InventoryTap.BIKE;

        Refresh_BikeTap();
        bikeToggles[0].Start();
        bikeToggles[0].Set(true, false);
        bikePanel.transform.localPosition = new Vector3(-26.00003f, -27.53949f, 0);
        bikePanel.clipOffset = Vector2.zero;

        inventoryLeftPopup.Set_InventoryTap(inventoryTap);
    }

    public void Button_ConsumItem()
    {
        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        inventoryTap = InventoryTap.ITEM;

        inventoryLeftPopup.Init_CounsumItemPanel();
        Refresh_CounsumItemTap();
    }

    public void Button_WearMiddle(GameObject obj)
    {
        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        // The button object's name is its section index, read with int.Parse, which throws on a
        // name that is not an integer.
        Progress_WearMiddleButton(int.Parse(obj.name));
    }

    public void Button_BikeMiddle(GameObject obj)
    {
        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        Progress_BikeMiddleButton(int.Parse(obj.name));
    }

    public void Button_Cash()
    {
        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        // The cash and gold buttons open the same popup with different arguments.
        cashShopPopup.Init_CashShop(2);
        
    }

    public void Button_Gold()
    {
        if (ItemDB.Check_TutorialFinished_All() == false)
        {
            return;
        }

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        cashShopPopup.Init_CashShop(1);

    }

    public void Button_GoHomeScene()
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        // blockPanel is turned on before the delayed fade is scheduled.
        blockPanel.SetActive(true);
        // Waits for the fade-in plus show time, then runs FadeOut (the string names it). FadeOut
        // passes KEY_LOAD_NEXT_SCENE, so the base scene runs LoadNextScene after the fade.
        Invoke("FadeOut", fadeInDuration + showDuration);
    }

    /// <summary>
    /// Parameterless wrapper, because Invoke calls a method by name without arguments and so cannot
    /// reach the two-argument FadeOut directly.
    /// </summary>
    private void FadeOut() { FadeOut(fadeOutDuration, KeyEnum.GetKeyValue(KEY_METHOD_LIST.KEY_LOAD_NEXT_SCENE)); }

    private void LoadNextScene()
    {
        // Activates the home scene that Progress_LoadHomeAsync has been loading in the background.
        homeAsync.allowSceneActivation = true;
    }

    private void Progress_TapPanelControl(int activeIndex)
    {
        // Shows only the panel at activeIndex and hides the rest; callers pass InventoryTap values
        // cast to int.
        for (int i = 0; i < panels.Length; i++)
        {
            panels[i].SetActive(i == activeIndex);
        }
    }
}
