/*
 * Drives one shop list entry: Set_Product looks up the shop row, its item and the item's look data
 * in TableManager, then fills price type, price, icon, background, grade label and enchant stars,
 * and marks the entry sold out if the character's purchase record holds it. The owning
 * NewShopScene and the slot index are set separately through SetShopScene and SetShopProdcutId,
 * and SelectItemProduct relays a tap back to the scene with that index. SetSoldOut,
 * SetSelectedProduct and SetShoppingCover toggle overlay sprites, and SetScrollPos lays the entry
 * out on a five-column grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemProduct : MonoBehaviour 
{
    /// <summary>
    /// Shop table key of this entry, stored first in Set_Product even when the lookup then fails;
    /// returned by GetSellItemIdx.
    /// </summary>
    [SerializeField]
    private int sellItemId = 0;

    /// <summary>
    /// Item table ID of the product, written only once the item row is found; returned by
    /// Get_SellItemDataID.
    /// </summary>
    [SerializeField]
    private int sellItemDataIdx;

    private int productItemPriceValue = 0;
    private PRICE_TYPE productPriceType;

    private bool bSoldOut = false;
    private bool bReleaseLevelLimit = false;

    [SerializeField]
    private UISprite shopItemBack = null;

    [SerializeField]
    private UISprite productSprite = null;


    [SerializeField]
    private UISprite priceTypeGoldImg = null;

    [SerializeField]
    private UISprite priceTypeCashImg = null;

    [SerializeField]
    private UILabel priceValueLabel = null;

    [SerializeField]
    private UISprite productLockImg = null;

    [SerializeField]
    private UISprite soldOutImg = null;

    [SerializeField]
    private UISprite selectedImg = null;

    [SerializeField]
    private UILabel itemRankLabel = null;

    [SerializeField]
    private UISprite inShoppingCover;

    private int iShopProductIdx = 0;
    private NewShopScene shopScene = null;

    [SerializeField]
    private List<GameObject> enchantStartList = new List<GameObject>();

    /// <summary>
    /// Each missing table row ends setup at that step, so later parts keep whatever they showed
    /// before: no shop row changes only sellItemId, and no item row leaves the price shown without
    /// an icon or grade.
    /// </summary>
    public void Set_Product( int iSellItemId )
    {
        sellItemId = iSellItemId;

        ShopItemData shopItemData = TableManager.GetInstance().GetShopItemData( iSellItemId );
        if( shopItemData == null ) {    return;     }

        // A price type other than GOLD or CASH leaves both currency icons as they were.
        if( shopItemData.priceType == PRICE_TYPE.GOLD )
        {
            priceTypeGoldImg.gameObject.SetActive( true );
            priceTypeCashImg.gameObject.SetActive( false );
        }
        else if( shopItemData.priceType == PRICE_TYPE.CASH )
        {
            priceTypeGoldImg.gameObject.SetActive( false );
            priceTypeCashImg.gameObject.SetActive( true );
        }
        priceValueLabel.text = shopItemData.iItemPrice.ToString();

        ItemData itemData = TableManager.GetInstance().Get_DBItem( shopItemData.iItemID );
        if ( itemData == null ) {   return;     }

        sellItemDataIdx = itemData.itemID;

        ItemLookOutData itemLookOutData = TableManager.GetInstance().GetItemLookOutData( itemData.lookOutInfo );
        if ( itemLookOutData == null ) {    return; }

        string path = "Atlas/ItemIcon/AllItemIcon";
        string iconSpriteName = string.Empty;

        // Wear and bike items pick the icon for the first of the three characters that
        // Check_Character accepts, in this fixed order; if none matches, the sprite name stays
        // empty. Other item types keep the current background.
        if ( itemData.Check_TypeIsWear() == true )
        {
            if ( GlobalDataManager.GetInstance().Check_Character( KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE ) == true )
            {
                iconSpriteName = itemLookOutData.steveIconPath;
            }
            else if ( GlobalDataManager.GetInstance().Check_Character( KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA ) == true )
            {
                iconSpriteName = itemLookOutData.synezaIconPath;
            }
            else if ( GlobalDataManager.GetInstance().Check_Character( KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE ) == true )
            {
                iconSpriteName = itemLookOutData.marieIconPath;
            }

            shopItemBack.spriteName = "Shop_list window_wear";
        }
        else if ( itemData.Check_TypeIsBike() == true )
        {
            if ( GlobalDataManager.GetInstance().Check_Character( KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE ) == true )
            {
                iconSpriteName = itemLookOutData.steveIconPath;
            }
            else if ( GlobalDataManager.GetInstance().Check_Character( KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA ) == true )
            {
                iconSpriteName = itemLookOutData.synezaIconPath;
            }
            else if ( GlobalDataManager.GetInstance().Check_Character( KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE ) == true )
            {
                iconSpriteName = itemLookOutData.marieIconPath;
            }
            shopItemBack.spriteName = "Shop_list window_bike";
        }
       

        // The atlas is loaded from Resources on every call, whatever the item type.
        productSprite.atlas = Resources.Load( path, typeof( UIAtlas ) ) as UIAtlas;
        productSprite.spriteName = iconSpriteName;



        Set_Rank( itemData.itemGrade );


        // Stars are cleared, star 0 is lit, then the first iItemReinforce stars are lit: reinforce
        // 3 lights indices 0 to 2, and reinforce 0 still lights index 0.
        for ( int i = 0; i < enchantStartList.Count; i++ )
        {
            enchantStartList[i].SetActive( false );
        }
        enchantStartList[0].SetActive( true );
        for ( int i = 0; i < shopItemData.iItemReinforce; i++ )
        {
            enchantStartList[i].SetActive( true );
        }

        // This only ever sets sold out, so a reused entry keeps an earlier sold-out state until
        // SetSoldOut(false) is called.
        CharacterDB owncharDB = ItemDB.Get_CharacterDB();
        if(owncharDB == null ) {    return; }
        if(owncharDB.dicShopPurchaseId.ContainsKey(shopItemData.iSellItemIdx) == true )
        {
            SetSoldOut( true );
        }
    }

    public void SetSelectedProduct( bool bSelect )
    {
        selectedImg.gameObject.SetActive( bSelect );
    }

    public int GetSellItemIdx()
    {
        return this.sellItemId;
    }

    public int Get_SellItemDataID()
    {
        return this.sellItemDataIdx;
    }

    /// <summary>
    /// Keeps the flag read by Check_SoldOut in step with the overlay sprite.
    /// </summary>
    public void SetSoldOut( bool soldOut )
    {
        this.bSoldOut = soldOut;

        soldOutImg.gameObject.SetActive( this.bSoldOut );
    }

    public bool Check_SoldOut()
    {
        return this.bSoldOut;
    }

    public void SetShopScene( NewShopScene newShopScene )
    {
        this.shopScene = newShopScene;
    }

    /// <summary>
    /// Does nothing until SetShopScene has supplied a scene; it passes the slot index, not the shop
    /// key.
    /// </summary>
    public void SelectItemProduct()
    {
        if( this.shopScene == null)
        {
            return;
        }
        shopScene.TouchProduct( this.iShopProductIdx );
    }

    public void SetShopProdcutId( int shopProductID )
    {
        this.iShopProductIdx = shopProductID;
    }

    public int GetShopProductId()
    {
        return this.iShopProductIdx;
    }

    /// <summary>
    /// Maps grades SS through E to their letters; any other grade leaves the label shown but empty.
    /// </summary>
    private void Set_Rank(ITEM_GRADE itemGrade )
    {
        itemRankLabel.gameObject.SetActive( true );
        string resultText = string.Empty;
        if( itemGrade == ITEM_GRADE.SS )
        {
            resultText = "SS";
        }
        else if( itemGrade == ITEM_GRADE.S )
        {
            resultText = "S";
        }
        else if( itemGrade == ITEM_GRADE.A )
        {
            resultText = "A";
        }
        else if( itemGrade == ITEM_GRADE.B )
        {
            resultText = "B";
        }
        else if( itemGrade == ITEM_GRADE.C )
        {
            resultText = "C";
        }
        else if( itemGrade == ITEM_GRADE.D )
        {
            resultText = "D";
        }
        else if( itemGrade == ITEM_GRADE.E )
        {
            resultText = "E";
        }
        itemRankLabel.text = resultText;
    }

    /// <summary>
    /// Same five-column layout as the empty slot: index 12 with an 80x80 sprite is column 2, row 2,
    /// giving x = -403 + 2*83 = -237 and y = 279 - 2*84 = 111.
    /// </summary>
    public void SetScrollPos(int iInventoryItemPosIdx, int iColumnNum)
    {
        // 현재 인덱스에 맞는 위치를 계산
        // 정해진 인벤토리 사이즈나
        // 인덱스에 맞게 위치를 설정해준다.
        UISprite sprite = GetComponent<UISprite>();
        if(sprite == null) {	return; }

        this.transform.localScale = new Vector3( 1f, 1f, 1f );
        this.transform.position = Vector3.zero;
        this.transform.localPosition = Vector3.zero;

        int iIdx = iInventoryItemPosIdx % 5;
        int iLineNum = (iInventoryItemPosIdx) / 5;

        Vector3 localPos = new Vector3();
        localPos.x = (-403) + (iIdx * ((sprite.width) + 3));
        localPos.y = (+279) - (iLineNum * ((sprite.height) + 4));

        this.transform.localPosition = localPos;
    }

    public void SetShoppingCover( bool bActive )
    {
        inShoppingCover.gameObject.SetActive( bActive );
    }
}
