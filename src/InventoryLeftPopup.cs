/*
 * Runs a side popup with two modes, upgrade and disassemble, chosen by Init_UpgradePanel or
 * Init_DisassemblePanel, which show the matching panel and rebind the main button. In upgrade mode
 * the player holds add and remove buttons to queue material units; Update repeats the step at a
 * shrinking interval, and each step refreshes stat previews, gauges and the gold cost.
 * Process_Upgrade then spends the queued material and gold and raises the enchant level once the
 * required count is reached. In disassemble mode up to ten items are queued, their material
 * rewards are summed per key and their gold costs are added up. Progress_Disassemble grants the
 * materials, spends the gold and deletes the items.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InventoryLeftPopup : MonoBehaviour {
    /// <summary>
    /// The enum values double as indices into changePanels in Progress_PanelChange, so Upgrade
    /// shows the first panel and Disassemble the second.
    /// </summary>
    public enum LeftPopUp
    {
        Upgrade = 0,
        Disassemble = 1
    }

    private InventoryUIManager.InventoryTap inventoryTap = InventoryUIManager.InventoryTap.WEAR;
    private LeftPopUp state = LeftPopUp.Upgrade;

    #region Inspector
    [Header("인벤토리 UI 매니저")]
    [SerializeField]
    private InventoryUIManager inventoryUI;

    [Header("패널 이름 라벨")]
    [SerializeField]
    private UILabel panelLabel = null;

    [Header("할당된 패널 오브젝트들")]
    [SerializeField]
    private GameObject[] changePanels = new GameObject[0];

    #region 강화 부분
    [Header("강화 부분 설정")]
    [SerializeField]
    private UpgradeSlot prevSlot = null;
    [SerializeField]
    private UpgradeSlot upgradeSlot = null;
    [Header("강화 퍼센트 라벨")]
    [SerializeField]
    private UILabel upgradeLabel = null;
    [Header("강화 게이지 설정")]
    [SerializeField]
    private UISlider currentSlider = null;
    [SerializeField]
    private UISlider upgradeSlider = null;
    [Header("강화 재료 부분")]
    [SerializeField]
    private UISprite enchantMaterial = null;
    [SerializeField]
    private UILabel enchantMaterialCount = null;
    #endregion

    #region 분해 부분
    [Header("분해 부분 설정")]
    [SerializeField]
    private DisassembleSlot[] disassembleSlots = new DisassembleSlot[10];
    /// <summary>
    /// Indexed in step with the three-entry material array, since Progress_DisassembleRewardSetting
    /// reads material[i] for every reward entry.
    /// </summary>
    [SerializeField]
    private DisassembleReward[] disassembleRewards = new DisassembleReward[3];
    #endregion

    #region 패널 메인버튼
    [Header("패널의 메인 버튼")]
    [SerializeField]
    private UIButton panelMainButton = null;
    [SerializeField]
    private UILabel mainbuttonLabel = null;
    [SerializeField]
    private UILabel costLabel = null;
    [SerializeField]
    private GameObject buttonBlock = null;
    #endregion

    #region 분해 슬롯풀
    [Header("분해 시 슬롯 가득참 활성화 오브젝트")]
    [SerializeField]
    private GameObject slotFullObj = null;
    [SerializeField]
    private TweenScale slotScale = null;
    private IEnumerator slotCoroutine = null;
    #endregion


    /// <summary>
    /// Delay before a held button repeats. The press itself calls Progress_EnchantItem, which cuts
    /// this to 0.3, so the first repeat comes after 0.3s and the next after 0.1s. After that the
    /// value is negative and a step runs every frame until Update resets it on release.
    /// </summary>
    [Range(0.2f, 0.5f)]
    private float eventTime = 0.5f;
    #endregion

    /// <summary>
    /// Set by the press handlers and cleared by the release handlers; Update reads them to repeat
    /// the add or remove step.
    /// </summary>
    private bool addEnchantItem = false;
    private bool removeEnchantItem = false;

    /// <summary>
    /// UI entry of the item being upgraded; null means no item is selected, and the refresh methods
    /// check for that.
    /// </summary>
    private ItemInfoUI upgradeItemData = null;
    /// <summary>
    /// Material units the table requires for the next enchant level.
    /// </summary>
    private int upgradeTotalAmount = 0;
    /// <summary>
    /// Total minus the units already applied (enchantCount), and the upper clamp for the queued
    /// amount.
    /// </summary>
    private int upgradeLeftAmount = 0;
    /// <summary>
    /// Units the player has queued, kept between 0 and upgradeLeftAmount by Progress_EnchantItem.
    /// </summary>
    private int upgradeAssinAmount = 0;
    private int upgradeCost = 0;
    private ENCHANT_KEY enchantmaterial = ENCHANT_KEY.ENCHANTITEM_01_SANDPAPER;

    #region 분해 관련 정보
    private List<ItemInfoUI> disassembleItems = new List<ItemInfoUI>();
    /// <summary>
    /// Rebuilt from scratch by Refresh_DisassembleMaterial, summing every queued item's reward per
    /// material key.
    /// </summary>
    private Dictionary<ENCHANT_KEY, int> disassembleMaterial = new Dictionary<ENCHANT_KEY, int>();
    private int disassembleCost = 0;
    #endregion

    /// <summary>
    /// Points at wearMaterial or bikeMaterial after Progress_DisassembleRewardSetting. Entries are
    /// cast to ENCHANT_KEY and int, relying on the enums sharing numeric values.
    /// </summary>
    private ITEM_MATERIAL[] material = new ITEM_MATERIAL[3];
    private ITEM_MATERIAL[] wearMaterial = new ITEM_MATERIAL[] { ITEM_MATERIAL.ENCHANTITEM_09_PLASTIC_PANEL, ITEM_MATERIAL.ENCHANTITEM_13_SRWING_MACHINE, ITEM_MATERIAL.ENCHANTITEM_14_GLUE };
    private ITEM_MATERIAL[] bikeMaterial = new ITEM_MATERIAL[] { ITEM_MATERIAL.ENCHANTITEM_07_SPANNER, ITEM_MATERIAL.ENCHANTITEM_02_MD400, ITEM_MATERIAL.ENCHANTITEM_06_COMPRESSOR };

    private float progressTime = 0.0f;

    void Awake()
    {
        slotCoroutine = Progress_ShowSlotIsFull();
        // Gives onClick an element 0 for Set_PanelMainButton to overwrite.
        panelMainButton.onClick.Add(new EventDelegate());
    }

    void Update()
    {
        if (addEnchantItem)
        {
            progressTime += Time.deltaTime;
            if (progressTime > eventTime)
            {
                Progress_EnchantItem(1);
            }
        }
        else if (removeEnchantItem)
        {
            progressTime += Time.deltaTime;
            if (progressTime > eventTime)
            {
                Progress_EnchantItem(-1);
            }
        }

        // Once both buttons are released, the repeat delay and timer return to their starting
        // values.
        if (!addEnchantItem && !removeEnchantItem)
        {
            eventTime = 0.5f;
            progressTime = 0.0f;
        }
    }

    /// <summary>
    /// Clears the disassemble queue, then refreshes slots, cost and rewards. Finally it resets the
    /// reward icons to the tab's three materials with zero amounts.
    /// </summary>
    public void Set_InventoryTap(InventoryUIManager.InventoryTap tap)
    {
        inventoryTap = tap;

        disassembleItems.Clear();
        Refresh_DisassembleSetting();
        Progress_DisassembleRewardSetting();
    }

    #region Public Methods
    public void Init_UpgradePanel(ItemInfoUI selectUI)
    {
        upgradeItemData = selectUI;

        addEnchantItem = false;
        removeEnchantItem = false;

        Refresh_InitItemUI();
        state = LeftPopUp.Upgrade;

        Progress_PanelChange((int)LeftPopUp.Upgrade);

        panelLabel.TextKey = 60002303;
        mainbuttonLabel.TextKey = 60002303;

        Refresh_UpgradeSetting();
        Refresh_Cost();

        // Binds the main button to the upgrade action; Init_DisassemblePanel binds the disassemble
        // action in the same way.
        Set_PanelMainButton(Button_Upgrade);

        gameObject.SetActive(true);
    }

    public void Init_DisassemblePanel()
    {
        addEnchantItem = false;
        removeEnchantItem = false;

        Refresh_InitItemUI();
        state = LeftPopUp.Disassemble;
        disassembleItems.Clear();

        Progress_PanelChange((int)LeftPopUp.Disassemble);
        Refresh_DisassembleSetting();

        panelLabel.TextKey = 60002304;
        mainbuttonLabel.TextKey = 60002304;

        Refresh_Cost();

        Set_PanelMainButton(Button_Disassemble);

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Replaces only the first onClick entry, so the button runs the current mode's action; a
    /// placeholder is added first if the list is empty.
    /// </summary>
    void Set_PanelMainButton(EventDelegate.Callback callback)
    {
        if (panelMainButton.onClick.Count <= 0)
        {
            panelMainButton.onClick.Add(new EventDelegate());
        }

        panelMainButton.onClick[0] = new EventDelegate(callback);
    }

    public void Init_CounsumItemPanel()
    {
        Button_Close();
    }

    /// <summary>
    /// Cost is the table's per-unit gold price times the queued units, for example 100 × 3 = 300. A
    /// total of zero or less blocks the button with a black label. Otherwise the label turns red
    /// and the button is blocked when gold is short.
    /// </summary>
    private int Get_UpgradePrice()
    {
        int goldprice = 0;
        int totalprice = 0;

        if (upgradeItemData != null)
            goldprice = TableManager.GetInstance().Get_UpgradeCost(upgradeItemData.Get_ItemData());
        totalprice = goldprice * upgradeAssinAmount;

        // True when the button must be blocked: either the cost is zero or the gold is insufficient.
        bool blockButton = false;
        Color resultcolor = Color.black;

        if (totalprice <= 0)
            blockButton = true;
        else
        {
            blockButton = ItemDB.Check_EnoughMoneyType(TYPE_KEY.RESOURCE_GOLD, totalprice) == false;
            resultcolor = blockButton ? Color.red : Color.black;
        }

        costLabel.color = resultcolor;
        buttonBlock.SetActive(blockButton);
        return totalprice;
    }

    /// <summary>
    /// Sums each queued item's disassemble cost; an empty queue totals 0 and so blocks the button.
    /// </summary>
    private int Get_DisassemblPrice()
    {
        int totalprice = 0;
        TableManager manager = TableManager.GetInstance();
        for (int i = 0; i < disassembleItems.Count; i++)
        {
            ItemData tempData = disassembleItems[i].Get_ItemData();
            totalprice += manager.Get_DisassembleCost(tempData);
        }

        bool blockButton = false;
        Color resultcolor = Color.black;
        if (totalprice <= 0)
            blockButton = true;
        else
        {
            blockButton = ItemDB.Check_EnoughMoneyType(TYPE_KEY.RESOURCE_GOLD, totalprice) == false;
            resultcolor = blockButton ? Color.red : Color.black;
        }

        costLabel.color = resultcolor;
        buttonBlock.SetActive(blockButton);

        return totalprice;
    }

    /// <summary>
    /// Stores the total in upgradeCost or disassembleCost, which Process_Upgrade and
    /// Progress_Disassemble later spend.
    /// </summary>
    private void Refresh_Cost()
    {
        if (state == LeftPopUp.Upgrade)
        {
            upgradeCost = Get_UpgradePrice();
            costLabel.text = upgradeCost + "";
        }
        else if (state == LeftPopUp.Disassemble)
        {
            disassembleCost = Get_DisassemblPrice();
            costLabel.text = disassembleCost + "";
        }
    }

    /// <summary>
    /// Takes +1 or -1 from the buttons, or 0 to refresh without changing the count. Each call
    /// shortens the repeat delay by 0.2 and restarts the timer.
    /// </summary>
    void Progress_EnchantItem(int amount)
    {
        if (upgradeItemData == null)
            return;

        bool playsoundtick = false;
        eventTime -= 0.2f;
        progressTime = 0;
        // Below enchant level 5 the step is clamped to 0..upgradeLeftAmount, and the tick sound is
        // only allowed when no clamping occurred. For example, with 4 left and 4 queued, +1
        // becomes 5 and is clamped back to 4 without a sound.
        if (upgradeItemData.Get_ItemData().curEnchantVal < 5)
        {
            upgradeAssinAmount += amount;
            if (upgradeAssinAmount > upgradeLeftAmount)
                upgradeAssinAmount = upgradeLeftAmount;
            else if (upgradeAssinAmount < 0)
                upgradeAssinAmount = 0;
            else
                playsoundtick = true;
        }

        enchantmaterial = TableManager.GetInstance().Get_UpgradeMaterial(upgradeItemData.Get_ItemData());
        // If the inventory lacks the queued number of units, the step is taken back.
        if (!ItemDB.Check_EnoughMaterial(enchantmaterial, upgradeAssinAmount))
        {
            upgradeAssinAmount -= amount;
            playsoundtick = false;
        }

        ItemData tData = upgradeItemData.Get_ItemData();
        int curstat = tData.Get_FinalStat();
        // The upgrade preview shows the current final stat plus the table's bonus for the next
        // enchant level.
        int nextstat = TableManager.GetInstance().Get_UpgradeAddStat(tData.itemGrade, tData.itemType, tData.curEnchantVal + 1);

        prevSlot.Refresh_ItemStat(curstat);
        upgradeSlot.Refresh_ItemStat(curstat + nextstat);

        if (playsoundtick && amount != 0)
        {
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);
        }

        Refresh_Cost();
        Refresh_UpgradeMaterialInfo();
    }

    /// <summary>
    /// Fills both slots, hides the material icon when no item is selected, then calls
    /// Progress_EnchantItem(0) to refresh stats and cost without changing the queue.
    /// </summary>
    void Refresh_UpgradeSetting()
    {
        prevSlot.Init_SlotData(upgradeItemData);
        upgradeSlot.Init_SlotData(upgradeItemData);

        enchantMaterial.enabled = upgradeItemData != null;
        enchantMaterial.spriteName = upgradeItemData == null ? string.Empty : TableManager.GetInstance().Get_UpgradeMaterialSprite(upgradeItemData.Get_ItemData());

        Progress_EnchantItem(0);
        Refresh_UpgradeMaterialInfo();
    }

    void Refresh_UpgradeMaterialInfo()
    {
        enchantMaterialCount.enabled = upgradeItemData != null;
        if (upgradeItemData != null)
        {
            ItemData tdata = upgradeItemData.Get_ItemData();
            upgradeTotalAmount = TableManager.GetInstance().Get_UpgradeNeedMaterialAmount(tdata);
            // For example, needing 10 with 6 applied leaves 4; with 2 queued the label reads
            // "(2/4)", the current gauge shows 0.6 and the upgrade gauge shows 0.8.
            upgradeLeftAmount = upgradeTotalAmount - tdata.enchantCount;
            enchantMaterialCount.text = string.Format("({0}/{1})", upgradeAssinAmount, upgradeLeftAmount);

            if (upgradeItemData.Get_ItemData().curEnchantVal >= 5)
            {
                currentSlider.value = 1;
            }
            else
            {
                currentSlider.value = (float)tdata.enchantCount / (float)upgradeTotalAmount;
                upgradeSlider.value = (float)(tdata.enchantCount + upgradeAssinAmount) / (float)upgradeTotalAmount;
            }
        }

        Refresh_UpgradeLabel();
    }

    /// <summary>
    /// Set items get a fixed full label. Other items show applied and queued units as percentages
    /// of the total, such as 6 and 2 of 10 giving "60% (+20.0%)".
    /// </summary>
    void Refresh_UpgradeLabel()
    {
        if (upgradeItemData != null)
        {
            if (upgradeItemData.Get_MyItemType().Check_TypeIsBikeSet() || upgradeItemData.Get_MyItemType().Check_TypeIsWearSet())
            {
                upgradeLabel.text = string.Format("100% [CFFF03FF](+0.0%)[-]");
                currentSlider.value = 1;
                return;
            }
        }

        float upgradvalue = ((float)upgradeAssinAmount / (float)upgradeTotalAmount) * 100;
        upgradvalue = (upgradvalue <= 0) ? 0 : upgradvalue;
        // A total of 0 with nothing queued gives 0/0, which is NaN. The <= 0 test above does not
        // catch NaN, so it is checked separately.
        if (float.IsNaN(upgradvalue))
            upgradvalue = 0;

        string upgradetext = string.Format("+{0:f1}%", upgradvalue);
        float curvalue = 0;
        if (upgradeItemData != null)
        {
            curvalue = ((float)upgradeItemData.Get_ItemData().enchantCount / (float)upgradeTotalAmount) * 100;
            if (upgradeItemData.Get_ItemData().curEnchantVal >= 5)
            {
                curvalue = 100;
                upgradetext = "0";
            }
        }

        upgradeLabel.text = string.Format("{0:0}% [CFFF03FF]({1})[-]",curvalue, upgradetext);
    }

    /// <summary>
    /// Returns false at the maximum enchant level or when material or gold is short. Otherwise it
    /// spends the queued units and the computed cost, records statistics and adds the units to
    /// enchantCount. When enchantCount reaches the required total, the level rises by one and the
    /// count restarts at 0.
    /// </summary>
    bool Process_Upgrade()
    {
        ItemData tdata = upgradeItemData.Get_ItemData();
        if (tdata.curEnchantVal >= tdata.maxEnchantVal)
        {
            return false;
        }

        if (ItemDB.Check_EnoughMaterial(enchantmaterial, upgradeAssinAmount) &&
            ItemDB.Check_EnoughMoneyType(TYPE_KEY.RESOURCE_GOLD, upgradeCost))
        {
            ItemDB.Progress_SpendMaterial((int)enchantmaterial, upgradeAssinAmount);
            ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_GOLD, upgradeCost);

            ItemDB.Get_CharacterDB().Add_StatisticsValue(E_STATISTICS_KEY.KEY_ENCHANT_SPEND, upgradeAssinAmount);

            tdata.enchantCount += upgradeAssinAmount;
            if (tdata.enchantCount >= upgradeTotalAmount)
            {
                tdata.curEnchantVal++;
                tdata.enchantCount = 0;
            }

            if (tdata.curEnchantVal >= 5)
            {
                ItemDB.Get_CharacterDB().Add_StatisticsValue(tdata.Get_MaxEnchantStatisticsType(), 1);
            }
            ItemDB.Get_CharacterDB().Add_StatisticsValue(E_STATISTICS_KEY.KEY_SKILL_ENCHANT, 1);

            prevSlot.Refresh_Star(tdata.curEnchantVal);
            upgradeSlot.Refresh_Star(tdata.curEnchantVal + 1);

            // Clears the queued amount and cost after spending so they cannot be applied twice.
            Init_UpgradeSetting();
            inventoryUI.Refresh_Material();
            inventoryUI.Refresh_StatGage();
            upgradeItemData.Refresh_ItemInfo();

            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.enchantSound);
            return true;
        }

        return false;
    }

    void Init_UpgradeSetting()
    {
        upgradeAssinAmount = 0;
        upgradeCost = 0;
        upgradeTotalAmount = 0;
        upgradeLeftAmount = 0;
    }

    /// <summary>
    /// Merges rewards across items; for example, two items each giving 3 of the same key yield 6.
    /// Only the tab's three materials are shown, but Progress_Disassemble grants every key in the
    /// dictionary.
    /// </summary>
    void Refresh_DisassembleMaterial()
    {
        TableManager tManager = TableManager.GetInstance();
        disassembleMaterial.Clear();
        for (int i = 0; i < disassembleItems.Count; i++)
        {
            ItemData tempData = disassembleItems[i].Get_ItemData();
            var mat = tManager.Get_DisassembleMaterial(tempData);
            var cnt = tManager.Get_DisassembleMaterialAmount(tempData);
            if (!disassembleMaterial.ContainsKey(mat))
            {
                disassembleMaterial.Add(mat, cnt);
            }
            else
            {
                disassembleMaterial[mat] += cnt;
            }
        }
        for (int i = 0; i < material.Length; i++)
        {
            int amount = 0;
            if (disassembleMaterial.ContainsKey((ENCHANT_KEY)material[i]))
                amount = disassembleMaterial[(ENCHANT_KEY)material[i]];
            disassembleRewards[i].Init_RewardItem((int)material[i], amount);
        }
    }

    /// <summary>
    /// Empties slots beyond the queue length, then refreshes cost and rewards from the same list.
    /// </summary>
    void Refresh_DisassembleSetting()
    {
        for (int i = 0; i < disassembleSlots.Length; i++)
        {
            if (i < disassembleItems.Count)
                disassembleSlots[i].Init_ItemData(disassembleItems[i]);
            else
                disassembleSlots[i].Init_ItemData(null);
        }

        Refresh_Cost();
        Refresh_DisassembleMaterial();
    }

    void Progress_DisassembleRewardSetting()
    {
        switch (inventoryTap)
        {
            case InventoryUIManager.InventoryTap.WEAR:
                material = wearMaterial;
                break;
            case InventoryUIManager.InventoryTap.BIKE:
                material = bikeMaterial;
                break;
        }

        for (int i = 0; i < disassembleRewards.Length; i++)
        {
            disassembleRewards[i].Init_RewardItem((int)material[i], 0);
        }
    }

    /// <summary>
    /// Grants the summed materials, spends the gold cost computed by Refresh_Cost and deletes each
    /// queued item by uID. It then empties the queue and refreshes the panel and the inventory.
    /// </summary>
    void Progress_Disassemble()
    {
        foreach (var mat in disassembleMaterial)
        {
            ItemDB.Set_ObtainItem((int)mat.Key, mat.Value);
        }

        ItemDB.Process_SpendMoneyType(TYPE_KEY.RESOURCE_GOLD, disassembleCost);
        for (int i = 0; i < disassembleItems.Count; i++)
        {
            ItemDB.Set_DeleteItem(disassembleItems[i].Get_ItemData().uID);
        }
        disassembleItems.Clear();
        Refresh_DisassembleSetting();

        inventoryUI.Refresh_InventoryUI();

        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.itemRepairSound);
    }

    public bool Check_PanelState(LeftPopUp key)
    {
        return state == key;
    }

    void Progress_PanelChange(int index)
    {
        for (int i = 0; i < changePanels.Length; i++)
        {
            // Only the panel whose position equals index stays active.
            changePanels[i].SetActive(i == index);
        }
    }

    /// <summary>
    /// In upgrade mode it replaces the selected item and resets the queue. In disassemble mode it
    /// rejects items that cannot be disassembled, shows a warning once ten are queued and ignores
    /// an item already in the list.
    /// </summary>
    public void Progress_ItemHandler(ItemInfoUI tInfoUI)
    {
        if (state == LeftPopUp.Upgrade)
        {
            Refresh_InitItemUI();

            upgradeItemData = tInfoUI;
            upgradeItemData.Refresh_Upgrade();

            Init_UpgradeSetting();
            Refresh_UpgradeSetting();
        }
        else if (state == LeftPopUp.Disassemble)
        {
            if (tInfoUI.Check_CanDisassemble() == false)
                return;

            if (disassembleItems.Count >= 10)
            {
                // Stopping first restarts the warning if it is already playing.
                StopAllCoroutines();
                StartCoroutine(Progress_ShowSlotIsFull());
                return;
            }

            if (disassembleItems.Contains(tInfoUI) == false)
            {
                disassembleItems.Add(tInfoUI);
                Refresh_DisassembleSetting();
                tInfoUI.Refresh_Disassemble();
            }
        }
    }

    /// <summary>
    /// Shows the full-slots object, replays its scale tween from the start and hides it after 0.8
    /// seconds.
    /// </summary>
    IEnumerator Progress_ShowSlotIsFull()
    {
        slotFullObj.SetActive(true);

        slotScale.ResetToBeginning();
        slotScale.PlayForward();

        yield return new WaitForSeconds(0.8f);

        slotFullObj.SetActive(false);
    }

    public void Remove_DisassemleItem(ItemInfoUI titem)
    {
        disassembleItems.Remove(titem);
        Refresh_DisassembleSetting();
    }

    public void Button_Disassemble()
    {
        Progress_Disassemble();
    }

    public void Button_Upgrade()
    {
        Process_Upgrade();
        // Reselecting the same item reloads the panel with the new level and an empty queue.
        Progress_ItemHandler(upgradeItemData);
    }

    public void ButtonPress_AddEnchantItem()
    {
        addEnchantItem = true;
        // The press applies one step immediately, and Update repeats it while the flag stays set.
        Progress_EnchantItem(1);
    }

    public void ButtonRelease_AddEnchantItem()
    {
        addEnchantItem = false;
    }

    public void ButtonPress_RemoveEnchantItem()
    {
        removeEnchantItem = true;
        Progress_EnchantItem(-1);
    }

    public void ButtonRelease_RemoveEnchantItem()
    {
        removeEnchantItem = false;
    }

    public void Button_Close()
    {
        if (state == LeftPopUp.Upgrade)
        {
            upgradeAssinAmount = 0;
        }
        else if (state == LeftPopUp.Disassemble)
        {
        }

        Refresh_InitItemUI();

        // The click sound plays only if the popup was visible when closing.
        if (gameObject.activeSelf)
            SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

        inventoryUI.Progress_DisableObjFalse();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Resets the UI state of the selected upgrade item and of every queued disassemble item.
    /// </summary>
    public void Refresh_InitItemUI()
    {
        if (upgradeItemData != null)
            upgradeItemData.Refresh_InitUI();

        for (int i = 0; i < disassembleItems.Count; i++)
        {
            disassembleItems[i].Refresh_InitUI();
        }
    }
    #endregion
}
