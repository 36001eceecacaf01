/*
 * Drives the shop's product lists for the wear and bike categories. It shows one category's scroll
 * view and progress bar at a time, moves a selection cursor through the active grid's children,
 * and keeps at most one product per category in the cart. A single cursor index is shared by both
 * categories, and each category has a cart index that holds -1 when empty. Cart changes are passed
 * to the ShopScene found at Start. Start must run before the other calls, since it resolves the
 * two grids that every cursor and cart method indexes into.
 */
using UnityEngine;


//shop 상품 상위 구분 tab 부류 관리.(wear, bike).

public class ProductTypeTab : MonoBehaviour
{
    [SerializeField]
    public UISprite selectImg;

    [SerializeField]
    private UIScrollView wearTypeProductList;
    [SerializeField]
    private UIScrollView bikeTypeProductList;    

    [SerializeField]
    private UIProgressBar wearTypeUIProgressBar;
    [SerializeField]
    private UIProgressBar bikeTypeUIProgressBar;

    private UIGrid wearProductGrid;
    private UIGrid bikeProductGrid;

    /// <summary>
    /// Set in Start from the scene object; it receives SelectCharPartItem and DeSelectCharPartItem
    /// calls as the cart changes.
    /// </summary>
    private ShopScene shopScene;

    private CATEGORY_TYPE curCategory;
    /// <summary>
    /// Cursor index into the active category's grid. It is shared by wear and bike, so switching
    /// categories keeps the previous value unless OffTabType resets it to 0.
    /// </summary>
    public int iSelectPorductIdx;//선택 위치.
    /// <summary>
    /// Grid child index of the wear product in the cart, or -1 when there is none; SelectProduct,
    /// DeSelectProduct and SetSoldOut reset it to -1.
    /// </summary>
    private int iInCartWearItemIdx = -1; // 장바구니에 담김 상품 wear index.
    private int iInCartBikeItemIdx = -1; // 장바구니에 담김 상품 bike index.


    private void Start()
    {
        // When no object named ShopScene exists, Start returns before the grid lookup, so
        // shopScene and both grids stay unassigned.
        GameObject shopSceneObject = GameObject.Find("ShopScene");
        if (shopSceneObject == null)
        {
            return;
        }

        shopScene = shopSceneObject.GetComponent<ShopScene>();

        // Each grid is the first UIGrid under its scroll view; the cursor and cart indexes below
        // are child indexes of these grids.
        wearProductGrid = wearTypeProductList.GetComponentInChildren<UIGrid>();
        bikeProductGrid = bikeTypeProductList.GetComponentInChildren<UIGrid>();
    }

    //상품 부류 변경 시 호출.
    public void UpdateTabType(CATEGORY_TYPE categoryType)
    {
        // The category is stored even when it is neither wear nor bike; in that case no list
        // visibility changes.
        curCategory = categoryType;

        //Category Wear
        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            wearTypeProductList.gameObject.SetActive(true);
            wearTypeUIProgressBar.gameObject.SetActive(true);

            bikeTypeProductList.gameObject.SetActive(false);
            bikeTypeUIProgressBar.gameObject.SetActive(false);
        } //Category Bike
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            wearTypeProductList.gameObject.SetActive(false);
            wearTypeUIProgressBar.gameObject.SetActive(false);

            bikeTypeProductList.gameObject.SetActive(true);
            bikeTypeUIProgressBar.gameObject.SetActive(true);
        }
    }

    //컨텐츠 위치 초기화.
    public void AllScrollResetPoint()
    {
        wearTypeProductList.ResetPosition();
        bikeTypeProductList.ResetPosition();
    }

    //상품 부류를 끌때 호출.
    public void OffTabType()
    {
        // Resetting the scroll positions and the cursor here means the next InitCategoryProduct
        // starts at the first product.
        AllScrollResetPoint();//컨텐츠 위치 초기화.

        iSelectPorductIdx = 0;

        wearTypeProductList.gameObject.SetActive(false);
        wearTypeUIProgressBar.gameObject.SetActive(false);
        bikeTypeProductList.gameObject.SetActive(false);
        bikeTypeUIProgressBar.gameObject.SetActive(false);

        //전 상품의 선택 표시 제거.
        NonSelectAllProductWear();
        // Clearing both grids, not just the current category, leaves no highlighted product in
        // either list; the cart indexes are kept.
        NonSelectAllProductBike();
    }

    //부류에 속한 상품 초기화(기본적으로 첫번째 상품 선택 표시).
    public void InitCategoryProduct()
    {
        ShopProductInfo shopProductInfo = null;

        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            // Uses the current cursor index, which is 0 after OffTabType, so opening a category
            // highlights its first product without clearing other highlights.
            shopProductInfo = wearProductGrid.GetChild(iSelectPorductIdx).gameObject.GetComponent<ShopProductInfo>();
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            shopProductInfo = bikeProductGrid.GetChild(iSelectPorductIdx).gameObject.GetComponent<ShopProductInfo>();
        }

        if (shopProductInfo == null)
        {
            return;
        }

        shopProductInfo.SelectProduct();
    }

    //전 wear 상품 선택 표시 제거.
    public void NonSelectAllProductWear()
    {
        ShopProductInfo shopProductInfo = null;

        foreach (Transform child in wearProductGrid.transform)
        {
            shopProductInfo = child.gameObject.GetComponent<ShopProductInfo>();
            shopProductInfo.NonSelectProduct();
        }
    }

    //전 bike 상품 선택 표시 제거.
    public void NonSelectAllProductBike()
    {
        ShopProductInfo shopProductInfo = null;

        foreach (Transform child in bikeProductGrid.transform)
        {
            shopProductInfo = child.gameObject.GetComponent<ShopProductInfo>();
            shopProductInfo.NonSelectProduct();
        }
    }

    //상품 커서 위로 이동.
    public bool MoveProductCursorUp()
    {
        //이전 위치 저장.
        int originProductIdx = iSelectPorductIdx;
        --iSelectPorductIdx;//다음 위치로 설정.

        // Clamps at the top: from index 0 the cursor goes to -1 and back to 0, so the old and new
        // indexes match and the product is only selected again.
        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR && iSelectPorductIdx < 0)
        {
            iSelectPorductIdx = 0;
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE && iSelectPorductIdx < 0)
        {
            iSelectPorductIdx = 0;
        }

        //현재 선택 상태 비활성화(색상 투명화).
        if (originProductIdx != iSelectPorductIdx)
        {
            // The previous product loses its highlight only when the cursor actually moved.
            ShopProductInfo shopProductInfo = null;

            if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
            {
                shopProductInfo = wearProductGrid.GetChild(originProductIdx).gameObject.GetComponent<ShopProductInfo>();
            }
            else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
            {
                shopProductInfo = bikeProductGrid.GetChild(originProductIdx).gameObject.GetComponent<ShopProductInfo>();
            }

            shopProductInfo.NonSelectProduct();
        }


        ShopProductInfo shopProductInfo2 = null;

        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            shopProductInfo2 = wearProductGrid.GetChild(iSelectPorductIdx).gameObject.GetComponent<ShopProductInfo>();
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            shopProductInfo2 = bikeProductGrid.GetChild(iSelectPorductIdx).gameObject.GetComponent<ShopProductInfo>();
        }

        // Returns false only when no product was found for the active category; otherwise the new
        // position is highlighted and true is returned, even if the cursor stayed put.
        if (shopProductInfo2 == null)
        {
            return false;
        }

        shopProductInfo2.SelectProduct();

        return true;
    }

    //상품 커서 아래로 이동.
    public bool MoveProductCursorDown()
    {
        //이전 위치 저장.
        int originProductIdx = iSelectPorductIdx;
        ++iSelectPorductIdx;//다음 위치로 설정.

        // Clamps at the last child: with 5 products, index 4 becomes 5 and is set back to 4, so
        // nothing loses its highlight and product 4 is selected again.
        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR && iSelectPorductIdx > wearProductGrid.transform.childCount - 1)
        {
            iSelectPorductIdx = wearProductGrid.transform.childCount - 1;
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE && iSelectPorductIdx > bikeProductGrid.transform.childCount - 1)
        {
            iSelectPorductIdx = bikeProductGrid.transform.childCount - 1;
        }

        //현재 선택 상태 비활성화.
        if (originProductIdx != iSelectPorductIdx)
        {
            ShopProductInfo shopProductInfo = null;

            if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
            {
                shopProductInfo = wearProductGrid.GetChild(originProductIdx).gameObject.GetComponent<ShopProductInfo>();
            }
            else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
            {
                shopProductInfo = bikeProductGrid.GetChild(originProductIdx).gameObject.GetComponent<ShopProductInfo>();
            }

            shopProductInfo.NonSelectProduct();
        }


        ShopProductInfo shopProductInfo2 = null;

        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            shopProductInfo2 = wearProductGrid.GetChild(iSelectPorductIdx).gameObject.GetComponent<ShopProductInfo>();
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            shopProductInfo2 = bikeProductGrid.GetChild(iSelectPorductIdx).gameObject.GetComponent<ShopProductInfo>();
        }

        if (shopProductInfo2 == null)
        {
            return false;
        }

        shopProductInfo2.SelectProduct();

        return true;
    }

    //키 상승으로 인한 scroll view 커서 상승.
    public void MoveUpScrollCursor(float delta)
    {
        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            // Moving up shifts the active scroll view by -delta on Y, the opposite sign of
            // MoveDownScrollCursor; the inactive category's view is not moved.
            wearTypeProductList.MoveRelative(new Vector3(0f, -delta, 0f));
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            bikeTypeProductList.MoveRelative(new Vector3(0f, -delta, 0f));
        }
    }

    //키 하강으로 인한 scroll view 커서 하강.
    public void MoveDownScrollCursor(float delta)
    {
        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            wearTypeProductList.MoveRelative(new Vector3(0f, delta, 0f));
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            bikeTypeProductList.MoveRelative(new Vector3(0f, delta, 0f));
        }
    }

    //이동 target 카테고리의 상품 개수를 얻는다.
    public int GetProductCount(CATEGORY_TYPE category)
    {
        // Counts the grid children of the given category, not the current one; any other category
        // gives 0.
        int productsCount = 0;

        if (category == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            productsCount = wearProductGrid.transform.childCount;
        }
        else if (category == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            productsCount = bikeProductGrid.transform.childCount;
        }

        return productsCount;
    }

    #region shopping

    //상품 선택 시 장바구니에 넣기.
    public void SelectProduct()
    {
        //선택된 카테고리의 모든 상품 개수.
        int categoryProductCount = 0;

        // The bounds check uses the active grid's child count, so an empty grid (count 0) rejects
        // every index and nothing changes.
        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            categoryProductCount = wearProductGrid.transform.childCount;
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            categoryProductCount = bikeProductGrid.transform.childCount;
        }

        //상품 목록 범위(index)를 벗어나는 index 값.
        if (iSelectPorductIdx < 0 || iSelectPorductIdx > categoryProductCount - 1)
        {
            return;
        }

        ShopProductInfo shopProductInfo = null;

        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            // Selecting the product already in the cart toggles it off: its cover is hidden,
            // DeSelectCharPartItem gets its item index, the cart index returns to -1, and the
            // method ends.
            shopProductInfo = wearProductGrid.GetChild(iSelectPorductIdx).GetComponent<ShopProductInfo>();
            
            //이미 카트에 담겨져 있으면 상품 상태에 필요한 처리 후 빠져 나감.
            if (iInCartWearItemIdx == iSelectPorductIdx)
            {
                shopProductInfo.SetShoppingCover(false);//카트 표시 비활성화.
                shopScene.DeSelectCharPartItem(shopProductInfo.GetProductItemIdx());//장착된 캐릭터 아이템 제거.
                iInCartWearItemIdx = -1;//카트 상품 index 초기화.
                return;
            }
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            shopProductInfo = bikeProductGrid.GetChild(iSelectPorductIdx).GetComponent<ShopProductInfo>();

            if (iInCartBikeItemIdx == iSelectPorductIdx)
            {
                shopProductInfo.SetShoppingCover(false);
                shopScene.DeSelectCharPartItem(shopProductInfo.GetProductItemIdx());
                iInCartBikeItemIdx = -1;
                return;
            }
        }
        
        //이미 보유한 상품인지 검색.
        if (ItemDB.Get_CharacterDB().dicShopPurchaseId.ContainsKey(shopProductInfo.GetShopSellIdx()) == true)
        {
            return;
        }


        // Products whose shop sell index is already in the character's purchase records return
        // before this point and leave the cart unchanged; otherwise the new product is covered and
        // passed to SelectCharPartItem.
        shopProductInfo.SetShoppingCover(true);

        //해당 선택 표시.
        shopScene.SelectCharPartItem(shopProductInfo.GetProductItemIdx());


        // Then only the cover of the product that was in this category's cart is hidden, and the
        // cart index moves to the cursor; for example, cart 2 and cursor 5 hide product 2's cover
        // and store 5.
        ShopProductInfo hideProductInfo = null;

        //기존에 선택되어 있던 상품 비 선택 표시를 한다.
        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            if (iInCartWearItemIdx != -1)
            {
                hideProductInfo = wearProductGrid.GetChild(iInCartWearItemIdx).GetComponent<ShopProductInfo>();
                hideProductInfo.SetShoppingCover(false);
            }

            iInCartWearItemIdx = iSelectPorductIdx;
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            if (iInCartBikeItemIdx != -1)
            {
                hideProductInfo = bikeProductGrid.GetChild(iInCartBikeItemIdx).GetComponent<ShopProductInfo>();
                hideProductInfo.SetShoppingCover(false);
            }

            iInCartBikeItemIdx = iSelectPorductIdx;
        }
    }

    //카트에 있는 상품 구매 후 상품에 대한 sold out 설정.
    public void SetSoldOut()
    {
        // Both categories are handled whatever the current one is: each cart product loses its
        // cover and gets the sold-out state, then both cart indexes are emptied.
        ShopProductInfo shopProductInfo = null;

        if (iInCartWearItemIdx != -1)
        {
            shopProductInfo = wearProductGrid.GetChild(iInCartWearItemIdx).GetComponent<ShopProductInfo>();

            shopProductInfo.SetShoppingCover(false);
            shopProductInfo.SetSoldOut();
        }

        if (iInCartBikeItemIdx != -1)
        {
            shopProductInfo = bikeProductGrid.GetChild(iInCartBikeItemIdx).GetComponent<ShopProductInfo>();

            shopProductInfo.SetShoppingCover(false);
            shopProductInfo.SetSoldOut();
        }


        iInCartWearItemIdx = -1;
        iInCartBikeItemIdx = -1;
    }

    //상품 선택 취소(장바구니에서 제거).
    public void DeSelectProduct()
    {

        ShopProductInfo shopProductInfo = null;

        // Only the current category's cart is cleared; the other category keeps its product.
        if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_WEAR)
        {
            if (iInCartWearItemIdx == -1)
            {
                return;
            }

            shopProductInfo = wearProductGrid.GetChild(iInCartWearItemIdx).GetComponent<ShopProductInfo>();

            shopScene.DeSelectCharPartItem(shopProductInfo.GetProductItemIdx());

            iInCartWearItemIdx = -1;
        }
        else if (curCategory == CATEGORY_TYPE.CATEGORY_TYPE_BIKE)
        {
            if (iInCartBikeItemIdx == -1)
            {
                return;
            }

            shopProductInfo = bikeProductGrid.GetChild(iInCartBikeItemIdx).GetComponent<ShopProductInfo>();

            shopScene.DeSelectCharPartItem(shopProductInfo.GetProductItemIdx());

            iInCartBikeItemIdx = -1;
        }


        // The cover is hidden after the scene call and the index reset; when nothing was in the
        // cart the method has already returned, and for other categories shopProductInfo stays
        // null, so this is skipped.
        if (shopProductInfo != null)
        {
            shopProductInfo.SetShoppingCover(false);
        }
    }

    #endregion

    #region get shop guide item data

    //카트에 담긴 wear상품 shop sell info index 검색.
    public int GetCartShopSellIdxWear()
    {
        // Returns -1 when the wear cart is empty or its product has no ShopProductInfo; otherwise
        // returns that product's shop sell index.
        if (iInCartWearItemIdx == -1)
        {
            return -1;
        }

        ShopProductInfo shopProductInfo = wearProductGrid.transform.GetChild(iInCartWearItemIdx).GetComponent<ShopProductInfo>();
        if (shopProductInfo == null)
        {
            return -1;
        }

        return shopProductInfo.GetShopSellIdx();
    }

    //카트에 담긴 bike 상품 shop sell info index 검색.
    public int GetCartShopSellIdxBike()
    {
        // Same rule as the wear version, reading the bike cart index.
        if (iInCartBikeItemIdx == -1)
        {
            return -1;
        }

        ShopProductInfo shopProductInfo = bikeProductGrid.transform.GetChild(iInCartBikeItemIdx).GetComponent<ShopProductInfo>();
        if (shopProductInfo == null)
        {
            return -1;
        }

        return shopProductInfo.GetShopSellIdx();
    }

    #endregion

    //ShopGuideScene -> ShopScene 진입 시 상품 목록 비활성화(게임 오브젝트 off).
    public void DisableProductList()
    {
        // Only the scroll views are hidden; the progress bars, cursor and cart indexes are left as
        // they are.
        wearTypeProductList.gameObject.SetActive(false);
        bikeTypeProductList.gameObject.SetActive(false);
    }

    //Change 버튼 사용 시 선택된 카테고리를 변경하기 위해.
    public void SetCategory(CATEGORY_TYPE category)
    {
        // Unlike UpdateTabType, only the category field changes; list visibility is untouched.
        curCategory = category;
    }
}
