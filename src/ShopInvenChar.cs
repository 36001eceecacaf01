/*
 * Drives the character model shown in the shop inventory by keeping one preview item ID per wear
 * and bike slot, plus a costume-set ID and a bike-set ID, and rebuilding the model's parts from
 * them. The Progress_Pre*EquipItem methods take an item ID and fill each slot with that item when
 * its type matches, or else with the ID the CharacterDB reports as equipped. They expand a set
 * item into fixed part IDs and then call PreEquipShopProduct. PreEquipShopProduct clears the
 * skinned meshes, resolves every slot (set part first, then the slot field, then a basic default),
 * attaches model and material paths through Progress_AddEquipmentPartsByItemData, and resets the
 * transform. EquipShopProduct and Progress_CharacterEquip instead rebuild from the CharacterDB
 * through AssemblyCharacter and do not read the preview fields.
 */
using UnityEngine;
using DG;
using DG.Tweening;

public class ShopInvenChar : BaseCharModel
{
	[Header("장착된 아이템 리스트")]
	public int iCostumeItemIdx;				// 세트 아이템 Idx
	public int iShopProductHelmatIdx;			// 의상1 - 머리카락
	public int iShopProductJerseyIdx;			// 의상2 - 상의
	public int iShopProductPantsIdx;			// 의상3 - 하의
	public int iShopProductGloveIdx;			// 의상4 - 장갑
	/// <summary>
	/// Filled only by a pad-type item or by set 42010099. While a costume set whose item resolves
	/// in the table is active, PreEquipShopProduct ignores this field unless that set is 42010099.
	/// </summary>
	public int iShopProductSafePadIdx;		// 의상5 - 헬멧, 장갑
	public int iShopProductShoseIdx;			// 의상6 - 신발
	/// <summary>
	/// Stays 0 unless a bike-set item was previewed. When it resolves to one of the three known
	/// sets in PreEquipShopProduct, all six bike parts come from that set instead of the per-slot
	/// fields.
	/// </summary>
	public int iBikeSetItemIdx;				// 자전거 세트 아이템
	public int iShopProductFrameIdx;			// 자전거1 - 프레임
	public int iShopProductForkIdx;			// 자전거2 - 포크
	public int iShopProductCrankIdx;			// 자전거3 - 변속기
	public int iShopProductRearIdx;			// 자전거4 - 뒷타이이
	public int iShopProductFrontIdx;			// 자전거5 - 앞타이어
	public int iShopProductSeatIdx;			// 자전거6 - 안장
	
	/// <summary>
	/// Filled in Start from the Animator on the same GameObject, which must exist because Start
	/// calls Play on it directly.
	/// </summary>
	private Animator myAnimator;
	/// <summary>
	/// Cached once in Awake and reused by EquipShopProduct and by the basic bike fallbacks, which
	/// read its bodyID. The Progress_Pre* methods fetch the CharacterDB fresh instead.
	/// </summary>
	private CharacterDB curDBPack;
	
	/// <summary>
	/// A second name for iShopProductGloveIdx, so writing through either name changes the same
	/// stored glove ID. The wear methods below assign gloves through this property.
	/// </summary>
	public int iShopProductGloveID 
	{
		get { return iShopProductGloveIdx; }
		set { iShopProductGloveIdx = value; }
	}
	
	// <Unity Event Method> ------------------------------------------------------------------ //
	void Awake()
	{
		// Targetting Current Character DB
		curDBPack = ItemDB.Get_CharacterDB();
	}
	
	/// <summary>
	/// Starts the idle state on layer 0 from normalized time 0, so the model begins that clip from
	/// its first frame each time the component starts.
	/// </summary>
	void Start()
	{
		myAnimator = GetComponent<Animator>();
		myAnimator.Play("PinkGorilaSteveSelectIdle", 0, 0f);
	}
	// ------------------------------------------------------------------ <Unity Event Method> //
	
	// 해당 아이템 미리입기.
	public void Progress_PreEquipItem(int itemIdx)
	{
		// Supplies the currently equipped ID for every slot the previewed item does not occupy, so
		// the rest of the outfit and bike stays as equipped.
		CharacterDB curPack = ItemDB.Get_CharacterDB();
		
		// itemIdx must resolve in the item table, because the result is dereferenced below with no
		// null check.
		ItemData itemData = TableManager.GetInstance().Get_DBItem(itemIdx);
		// Each bike slot takes the previewed item's ID only if the item has that slot's type, and
		// otherwise takes the equipped ID. For example, previewing a saddle changes only
		// iShopProductSeatIdx and copies the other five bike slots from curPack.
		iShopProductFrameIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_FRAME))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_FRAME);
		iShopProductForkIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SUSPENSION))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_SUSPENSION);
		iShopProductCrankIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_GEAR))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_GEAR);
		iShopProductRearIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_REARTIRE))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_REARTIRE);
		iShopProductFrontIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_FRONTTIRE))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_FRONTTIRE);
		iShopProductSeatIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SADDLE))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_SADDLE);
		
		// Cleared before the set check so that a set chosen in an earlier preview does not
		// override the parts resolved above.
		iBikeSetItemIdx = 0;
		
		if( itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SET) ) 
		{
			// Zeroes every bike slot first, so the equipped parts copied above are discarded. An
			// unknown set ID then leaves all six slots at 0, and PreEquipShopProduct falls back to
			// the basic bike parts for them.
			ReleaseAllBikeItem();
			iBikeSetItemIdx = itemData.itemID;	
			// Maps each of the three known bike-set IDs to six fixed part IDs. For example, set
			// 41011201 yields frame 41021201 and seat 41071201. Any other set ID matches no case
			// and changes nothing.
			switch( iBikeSetItemIdx )
			{
			case 41011101:
				iShopProductFrameIdx = 41021101;
				iShopProductForkIdx = 41031101;
				iShopProductCrankIdx = 41041101;
				iShopProductFrontIdx = 41051101;
				iShopProductRearIdx = 41061101;
				iShopProductSeatIdx = 41071101;
				break;
			case 41011201:
				iShopProductFrameIdx = 41021201;
				iShopProductForkIdx = 41031201;
				iShopProductCrankIdx = 41041201;
				iShopProductFrontIdx = 41051201;
				iShopProductRearIdx = 41061201;
				iShopProductSeatIdx = 41071201;
				break;
			case 41011301:
				iShopProductFrameIdx = 41021301;
				iShopProductForkIdx = 41031301;
				iShopProductCrankIdx = 41041301;
				iShopProductFrontIdx = 41051301;
				iShopProductRearIdx = 41061301;
				iShopProductSeatIdx = 41071301;
				break;
			}
		}
		
		// Same per-slot rule as the bike slots above, applied to the six wear slots using the same
		// itemData.
		iShopProductHelmatIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_HELMET))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_HELMET);
		iShopProductJerseyIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_JERSEY))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_JERSEY);
		iShopProductPantsIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_PANTS))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_PANTS);
		iShopProductGloveID = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_GLOVES))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_GLOVES);
		iShopProductShoseIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_SHOES))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_SHOES);
		iShopProductSafePadIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_PADS))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_PADS);
		
		// Cleared for the same reason as iBikeSetItemIdx above: a costume set from an earlier
		// preview must not override this one.
		iCostumeItemIdx = 0;
		
		if( itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_SET) ) 
		{
			// Also zeroes the pad slot, so for the five sets that do not assign a pad, the pad
			// stays 0 and is not drawn.
			ReleaseAllWearItem();
			iCostumeItemIdx = itemData.itemID;			
			// Five of the six known costume sets fill five slots each. Only 42010099 also fills
			// the pad slot.
			switch( iCostumeItemIdx )
			{
			case 42010001:
				iShopProductHelmatIdx = 42021101;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42031101;		// 의상2 - 상의
				iShopProductPantsIdx = 42041101;			// 의상3 - 하의
				iShopProductGloveID = 42061101;			// 의상4 - 장갑
				iShopProductShoseIdx = 42051101;		// 의상6 - 신발
				break;
			case 42010002:
				iShopProductHelmatIdx = 42021201;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42031201;		// 의상2 - 상의
				iShopProductPantsIdx = 42041201;			// 의상3 - 하의
				iShopProductGloveID = 42061201;			// 의상4 - 장갑
				iShopProductShoseIdx = 42051201;		// 의상6 - 신발
				break;
			case 42010003:
				iShopProductHelmatIdx = 42021301;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42031301;		// 의상2 - 상의
				iShopProductPantsIdx = 42041301;			// 의상3 - 하의
				iShopProductGloveID = 42061301;			// 의상4 - 장갑
				iShopProductShoseIdx = 42051301;		// 의상6 - 신발
				break;
			case 42010004:
				iShopProductHelmatIdx = 42021401;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42031401;		// 의상2 - 상의
				iShopProductPantsIdx = 42041401;			// 의상3 - 하의
				iShopProductGloveID = 42061401;			// 의상4 - 장갑
				iShopProductShoseIdx = 42051401;		// 의상6 - 신발
				break;
			case 42010005:
				iShopProductHelmatIdx = 42021501;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42031501;		// 의상2 - 상의
				iShopProductPantsIdx = 42041501;			// 의상3 - 하의
				iShopProductGloveID = 42061501;			// 의상4 - 장갑
				iShopProductShoseIdx = 42051501;		// 의상6 - 신발
				break;
			case 42010099: // 랜덤박스 의상(레전드)
				iShopProductHelmatIdx = 42029901;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42039901;		// 의상2 - 상의
				iShopProductPantsIdx = 42049901;		// 의상3 - 하의
				iShopProductGloveID = 42069901;		// 의상4 - 장갑
				iShopProductShoseIdx = 42059901;		// 의상6 - 신발
				iShopProductSafePadIdx = 42079901;	// 의상5 - 헬멧,장갑
				break;
			}
		}
		
		// Rebuilds the visible model from the slot and set fields that were just updated.
		PreEquipShopProduct();
	}
	
	// 해당 자전거아이템 입기
	public void Progress_PreBikeEquipItem(int itemIdx)
	{
		// Wear slots are not touched here, so whatever wear preview was set before stays as it is.
		CharacterDB curPack = ItemDB.Get_CharacterDB();
		
		// As in Progress_PreEquipItem, itemIdx must resolve, because itemData is used without a
		// null check.
		ItemData itemData = TableManager.GetInstance().Get_DBItem(itemIdx);
		iShopProductFrameIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_FRAME))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_FRAME);
		iShopProductForkIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SUSPENSION))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_SUSPENSION);
		iShopProductCrankIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_GEAR))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_GEAR);
		iShopProductRearIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_REARTIRE))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_REARTIRE);
		iShopProductFrontIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_FRONTTIRE))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_FRONTTIRE);
		iShopProductSeatIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SADDLE))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_BIKE_SADDLE);
		
		// iBikeSetItemIdx is not reset first, unlike in Progress_PreEquipItem. If a set was
		// previewed earlier and this item is not a set, the earlier set is still active, and its
		// parts take precedence in PreEquipShopProduct over the slot IDs just written.
		if( itemData.Check_ItemType(ITEM_TYPE.EQUIP_BIKE_SET) ) 
		{
			ReleaseAllBikeItem();
			// Stored after ReleaseAllBikeItem because the release also zeroes this field.
			iBikeSetItemIdx = itemData.itemID;
			switch( iBikeSetItemIdx )
			{
			case 41011101:
				iShopProductFrameIdx = 41021101;
				iShopProductForkIdx = 41031101;
				iShopProductCrankIdx = 41041101;
				iShopProductFrontIdx = 41051101;
				iShopProductRearIdx = 41061101;
				iShopProductSeatIdx = 41071101;
				break;
			case 41011201:
				iShopProductFrameIdx = 41021201;
				iShopProductForkIdx = 41031201;
				iShopProductCrankIdx = 41041201;
				iShopProductFrontIdx = 41051201;
				iShopProductRearIdx = 41061201;
				iShopProductSeatIdx = 41071201;
				break;
			case 41011301:
				iShopProductFrameIdx = 41021301;
				iShopProductForkIdx = 41031301;
				iShopProductCrankIdx = 41041301;
				iShopProductFrontIdx = 41051301;
				iShopProductRearIdx = 41061301;
				iShopProductSeatIdx = 41071301;
				break;
			}
		}

		// Redraws both the wear and the bike, although only the bike fields changed here.
		PreEquipShopProduct();
	}
	
	// 해당 의상아이템 입기
	public void Progress_PreWearEquipItem(int itemIdx)
	{
		// Counterpart of Progress_PreBikeEquipItem for the six wear slots; the bike fields are
		// left as they are.
		CharacterDB curPack = ItemDB.Get_CharacterDB();
		
		ItemData itemData = TableManager.GetInstance().Get_DBItem(itemIdx);
		iShopProductHelmatIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_HELMET))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_HELMET);
		iShopProductJerseyIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_JERSEY))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_JERSEY);
		iShopProductPantsIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_PANTS))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_PANTS);
		iShopProductGloveID = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_GLOVES))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_GLOVES);
		iShopProductShoseIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_SHOES))		? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_SHOES);
		iShopProductSafePadIdx = (itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_PADS))			? itemData.itemID			: curPack.Get_EquipedItemID(ITEM_TYPE.EQUIP_WEAR_PADS);
		
		// iCostumeItemIdx is not reset when the item is not a set. A costume set chosen earlier
		// therefore stays active, and its parts win over the slot IDs written above.
		if( itemData.Check_ItemType(ITEM_TYPE.EQUIP_WEAR_SET) ) 
		{
			ReleaseAllWearItem();
			// Set after ReleaseAllWearItem, which zeroes it.
			iCostumeItemIdx = itemData.itemID;			
			switch( iCostumeItemIdx )
			{
			case 42010001:
				iShopProductHelmatIdx = 42021101;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42031101;		// 의상2 - 상의
				iShopProductPantsIdx = 42041101;			// 의상3 - 하의
				iShopProductGloveID = 42061101;			// 의상4 - 장갑
				iShopProductShoseIdx = 42051101;		// 의상6 - 신발
				break;
			case 42010002:
				iShopProductHelmatIdx = 42021201;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42031201;		// 의상2 - 상의
				iShopProductPantsIdx = 42041201;			// 의상3 - 하의
				iShopProductGloveID = 42061201;			// 의상4 - 장갑
				iShopProductShoseIdx = 42051201;		// 의상6 - 신발
				break;
			case 42010003:
				iShopProductHelmatIdx = 42021301;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42031301;		// 의상2 - 상의
				iShopProductPantsIdx = 42041301;			// 의상3 - 하의
				iShopProductGloveID = 42061301;			// 의상4 - 장갑
				iShopProductShoseIdx = 42051301;		// 의상6 - 신발
				break;
			case 42010004:
				iShopProductHelmatIdx = 42021401;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42031401;		// 의상2 - 상의
				iShopProductPantsIdx = 42041401;			// 의상3 - 하의
				iShopProductGloveID = 42061401;			// 의상4 - 장갑
				iShopProductShoseIdx = 42051401;		// 의상6 - 신발
				break;
			case 42010005:
				iShopProductHelmatIdx = 42021501;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42031501;		// 의상2 - 상의
				iShopProductPantsIdx = 42041501;			// 의상3 - 하의
				iShopProductGloveID = 42061501;			// 의상4 - 장갑
				iShopProductShoseIdx = 42051501;		// 의상6 - 신발
				break;
			case 42010099:
				iShopProductHelmatIdx = 42029901;		// 의상1 - 머리카락
				iShopProductJerseyIdx = 42039901;		// 의상2 - 상의
				iShopProductPantsIdx = 42049901;			// 의상3 - 하의
				iShopProductGloveID = 42069901;			// 의상4 - 장갑
				iShopProductShoseIdx = 42059901;		// 의상6 - 신발
				iShopProductSafePadIdx = 42079901;		// 의상5 - 헬멧,장갑
				break;
			}
		}

		// Rebuilds the whole model, so the untouched bike fields are redrawn as well.
		PreEquipShopProduct();
	}
	
	// 의상아이템 원상복귀.
	public void ReleaseAllWearItem()
	{
		// A 0 slot makes PreEquipShopProduct find no item for it and draw the basic wear for that
		// slot, or draw nothing for the pad.
		iShopProductHelmatIdx = 0;
		iShopProductJerseyIdx = 0;
		iShopProductPantsIdx = 0;
		iShopProductGloveID = 0;
		iShopProductShoseIdx = 0;
		iShopProductSafePadIdx = 0;	
		// Clearing the set ID is needed as well, because a remaining set ID would refill five
		// slots (or six) in PreEquipShopProduct.
		iCostumeItemIdx = 0;
	}
	
	// 자전거아이템 전체 원상복귀
	public void ReleaseAllBikeItem()
	{
		// Bike slots left at 0 are drawn in PreEquipShopProduct with the basic part for
		// curDBPack.bodyID.
		iShopProductFrameIdx = 0;
		iShopProductForkIdx = 0;
		iShopProductCrankIdx = 0;
		iShopProductRearIdx = 0;
		iShopProductFrontIdx = 0;
		iShopProductSeatIdx = 0;
		
		// Cleared for the same reason as iCostumeItemIdx in ReleaseAllWearItem. This method does
		// not redraw; PreEquipShopProduct must be called to show the change.
		iBikeSetItemIdx = 0;
	}

	// 인벤토리 캐릭터의 장비 데이터 불러오기. (캐릭터 정보 변경 or 스켈레톤 문제)
	public void Progress_CharacterEquip()
	{
		// Clears the existing skinned meshes first, so the parts assembled next are not added on
		// top of the previous ones.
		AssemblyCharacter.To_ClearSkinnedMeshData(this.gameObject);
		// Uses the live equipped data from ItemDB rather than the preview slot fields, so this
		// shows what the character actually has equipped.
		AssemblyCharacter.Progress_WearEquip(this.gameObject, ItemDB.Get_CharacterDB());
		AssemblyCharacter.Progress_BikeEquip(this.gameObject, ItemDB.Get_CharacterDB());

		// Both world and local position are zeroed. If the object has a parent, the localPosition
		// assignment decides where it ends up.
		this.gameObject.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
		this.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		this.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		this.gameObject.transform.localRotation = new Quaternion();
	}
	
	// Looks데이터에서 Model & Mat. Path 추출해서 장착한다.
	private void Progress_EquipParts(ItemLookOutData lookData, KEY_CHARACTER_LIST character)
	{
		// Both paths are chosen for the given character, and the model is attached with the
		// material from the same look entry.
		string modelPath = lookData.Get_LookOutModelPath(character);
		string matPath = lookData.Get_LookOutMaterialPath(character);
		Progress_AddEquipmentPartsByItemData(modelPath, matPath);
	}
	
	#region Item Equip Method
	/// <summary>
	/// Rebuilds from curDBPack, the CharacterDB cached in Awake, and clears first so that parts
	/// from any earlier preview are removed.
	/// </summary>
	public void EquipShopProduct()
	{
		AssemblyCharacter.To_ClearSkinnedMeshData(this.gameObject);
		Progress_EquipWear();
		Progress_EquipBike();
	}
	
	/// <summary>
	/// Hands all wear assembly to AssemblyCharacter, using the cached CharacterDB.
	/// </summary>
	private void Progress_EquipWear()
	{
		Debug.Log("의상");
		AssemblyCharacter.Progress_WearEquip(this.gameObject, curDBPack);
	}
	
	/// <summary>
	/// Bike counterpart of Progress_EquipWear, also using the cached CharacterDB.
	/// </summary>
	private void Progress_EquipBike()
	{
		Debug.Log("바이크");
		AssemblyCharacter.Progress_BikeEquip(this.gameObject, curDBPack);
	}
	
	/// <summary>
	/// Shows the preview state: slot and set fields are turned into model and material paths for
	/// the played character, the wear parts are attached first, then the bike parts, and the
	/// transform is reset at the end.
	/// </summary>
	public void PreEquipShopProduct()
	{
		Debug.Log("사전입기");
		// Clears the current meshes first, because every step below only adds parts.
		AssemblyCharacter.To_ClearSkinnedMeshData(this.gameObject);

		// All model and material paths below are chosen for this character.
		KEY_CHARACTER_LIST character = ItemDB.userData.Get_PlayCharacterEnum();

		string modelPath = string.Empty;
		string matPath = string.Empty;
		string subModelPath = string.Empty;
		
		// Final per-slot IDs. Each stays 0 unless a set part or a non-zero slot field supplies an
		// ID.
		int iHelmetID = 0;
		int iJerseyID = 0;
		int iPantsID = 0;
		int iGloveID = 0;
		int iShoesID = 0;
		int iSafetypad = 0;
		// Part IDs supplied by the active costume set. Only set 42010099 fills iSetPadID.
		int iSetHelmetID = 0;
		int iSetJerseyID = 0;
		int iSetPantsID = 0;
		int iSetGlovesID = 0;
		int iSetShoesID = 0;
		int iSetPadID = 0;
		
		// set item 판별.
		ItemData SetItemData = TableManager.GetInstance().Get_DBItem(iCostumeItemIdx);
		
		// A costume ID of 0, or any ID that does not resolve, leaves every set part at 0, so the
		// slot fields decide.
		if (SetItemData != null)
		{
			// A set item that resolves but matches none of the six cases also leaves all set parts
			// at 0.
			switch (SetItemData.itemID)
			{
			case 42010001:
				iSetHelmetID = 42021101;
				iSetJerseyID = 42031101;
				iSetPantsID = 42041101;
				iSetGlovesID = 42061101;
				iSetShoesID = 42051101;
				break;
			case 42010002:
				iSetHelmetID = 42021201;
				iSetJerseyID = 42031201;
				iSetPantsID = 42041201;
				iSetGlovesID = 42061201;
				iSetShoesID = 42051201;
				break;
			case 42010003:
				iSetHelmetID = 42021301;
				iSetJerseyID = 42031301;
				iSetPantsID = 42041301;
				iSetGlovesID = 42061301;
				iSetShoesID = 42051301;
				break;
			case 42010004:
				iSetHelmetID = 42021401;
				iSetJerseyID = 42031401;
				iSetPantsID = 42041401;
				iSetGlovesID = 42061401;
				iSetShoesID = 42051401;
				break;
			case 42010005:
				iSetHelmetID = 42021501;
				iSetJerseyID = 42031501;
				iSetPantsID = 42041501;
				iSetGlovesID = 42061501;
				iSetShoesID = 42051501;
				break;
			case 42010099:
				iSetHelmetID = 42029901;
				iSetJerseyID = 42039901;
				iSetPantsID = 42049901;
				iSetGlovesID = 42069901;
				iSetShoesID = 42059901;
				iSetPadID = 42079901;
				break;
			}
		}
		
		// Preview Item Data Check In Order.
		if (iSetHelmetID != 0)
			iHelmetID = iSetHelmetID;
		else if (iShopProductHelmatIdx != 0)
			iHelmetID = iShopProductHelmatIdx;
		
		// Priority is set part, then slot field, then 0. For example, with set 42010002 active and
		// iShopProductJerseyIdx holding another jersey, iJerseyID becomes 42031201.
		if (iSetJerseyID != 0)
			iJerseyID = iSetJerseyID;
		else if (iShopProductJerseyIdx != 0)
			iJerseyID = iShopProductJerseyIdx;
		
		if (iSetPantsID != 0)
			iPantsID = iSetPantsID;
		else if (iShopProductPantsIdx != 0)
			iPantsID = iShopProductPantsIdx;
		
		if (iSetGlovesID != 0)
			iGloveID = iSetGlovesID;
		else if (iShopProductGloveID != 0)
			iGloveID = iShopProductGloveID;
		
		if (iSetShoesID != 0)
			iShoesID = iSetShoesID;
		else if (iShopProductShoseIdx != 0)
			iShoesID = iShopProductShoseIdx;

		// When a costume set resolves, the pad comes only from set 42010099, and the pad slot
		// field is ignored. With no set, a non-zero iShopProductSafePadIdx is used.
		if (SetItemData != null)
		{
			if (SetItemData.itemID == 42010099)
				iSafetypad = iSetPadID;
		}
		else if(SetItemData == null && iShopProductSafePadIdx != 0)
		{
			iSafetypad = iShopProductSafePadIdx;
		}
		
		// An ID of 0 is passed through the same lookups. A slot is drawn from its own data only
		// when both the item row and the look row come back non-null.
		ItemData helmetdata = TableManager.GetInstance().Get_DBItem(iHelmetID);
		ItemData jerseyData = TableManager.GetInstance().Get_DBItem(iJerseyID);
		ItemData pantsdata = TableManager.GetInstance().Get_DBItem(iPantsID);
		ItemData gloveData = TableManager.GetInstance().Get_DBItem(iGloveID);
		ItemData shoesData = TableManager.GetInstance().Get_DBItem(iShoesID);
		ItemData safetyPadData = TableManager.GetInstance().Get_DBItem(iSafetypad);
		
		ItemLookOutData helmetLookData = TableManager.GetInstance().GetItemLookOutData(iHelmetID);
		ItemLookOutData jerseyLookData = TableManager.GetInstance().GetItemLookOutData(iJerseyID);
		ItemLookOutData pantsLookData = TableManager.GetInstance().GetItemLookOutData(iPantsID);
		ItemLookOutData gloveLookData = TableManager.GetInstance().GetItemLookOutData(iGloveID);
		ItemLookOutData shoesLookData = TableManager.GetInstance().GetItemLookOutData(iShoesID);
		ItemLookOutData safetyLookData = TableManager.GetInstance().GetItemLookOutData(iSafetypad);

		// Otherwise the basic helmet for the character is drawn, so a helmet is attached in either
		// branch.
		if (helmetdata != null && helmetLookData != null)
		{
			modelPath = helmetLookData.Get_LookOutModelPath(character);
			matPath = helmetLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		else
		{
			// The basic wear is looked up under the negated UID from ExtensionMethod. The look
			// data for that ID is dereferenced directly, so it must exist in the table.
			int ItemUID = -ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_HELMET, (int)character);

			modelPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutModelPath(character);
			matPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (jerseyData != null && jerseyLookData != null)
		{
			modelPath = jerseyLookData.Get_LookOutModelPath(character);
			matPath = jerseyLookData.Get_LookOutMaterialPath(character);
			
			// The test reads steveLookOutOffModlePath, but the path that is used comes from
			// Get_LookOutOffModelPath for the current character.
			if (jerseyLookData.steveLookOutOffModlePath != string.Empty)
				subModelPath = jerseyLookData.Get_LookOutOffModelPath(character);

			Progress_AddEquipmentPartsByItemData(modelPath, matPath);

			// The extra off-model part is attached with the jersey's material, and only when no
			// safety pad is being shown, meaning the pad's item and look lookups both came back
			// null.
			if (subModelPath != string.Empty && safetyPadData == null && safetyLookData == null)
				Progress_AddEquipmentPartsByItemData(subModelPath, matPath);
		}
		else
		{
			int ItemUID = -ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_JERSEY, (int)character);
			
			modelPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutModelPath(character);
			matPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (pantsdata != null && pantsLookData != null)
		{
			modelPath = pantsLookData.Get_LookOutModelPath(character);
			matPath = pantsLookData.Get_LookOutMaterialPath(character);
			
			// subModelPath is cleared between the jersey and pants steps, so only the pants' own
			// off path is used here.
			subModelPath = string.Empty;
			if (pantsLookData.steveLookOutOffModlePath != string.Empty)
				subModelPath = pantsLookData.Get_LookOutOffModelPath(character);
			
			
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);

			// Same rule as for the jersey: the pants' off-model part is left out whenever a pad
			// item or pad look entry was found.
			if (subModelPath != string.Empty && safetyPadData == null && safetyLookData == null)
				Progress_AddEquipmentPartsByItemData(subModelPath, matPath);
		}
		else
		{
			int ItemUID = -ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_PANTS, (int)character);
			
			modelPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutModelPath(character);
			matPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (gloveData != null && gloveLookData != null)
		{
			modelPath = gloveLookData.Get_LookOutModelPath(character);
			matPath = gloveLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		else
		{
			int ItemUID = -ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_GLOVES, (int)character);
			
			modelPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutModelPath(character);
			matPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (shoesData != null && shoesLookData != null)
		{
			modelPath = shoesLookData.Get_LookOutModelPath(character);
			matPath = shoesLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		else
		{
			int ItemUID = -ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_SHOES, (int)character);
			
			modelPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutModelPath(character);
			matPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		// The pad has no basic fallback, so when it does not resolve, no pad part is drawn at all.
		if (safetyPadData != null && safetyLookData != null)
		{
			modelPath = safetyLookData.Get_LookOutModelPath(character);
			matPath = safetyLookData.Get_LookOutMaterialPath(character);
			
			// Skips the pad when the look entry gives no model or no material path for this
			// character.
			if (modelPath != null && matPath != null)
				Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		// Bike resolution follows the same pattern as the wear, except that an empty slot falls
		// back to a basic part instead of being left at 0.
		int iFrameID = 0;
		int iForkID = 0;
		int iGearID = 0;
		int irearTireID = 0;
		int ifrontTireID = 0;
		int iSeatID = 0;
		int iSetFrameID = 0;
		int iSetForkID = 0;
		int iSetGearID = 0;
		int iSetFrontTireID = 0;
		int iSetRearTireID = 0;
		int iSetSeatID = 0;
		
		// Resolves the bike set through the item table. An ID of 0 or an unknown ID leaves every
		// bike set part at 0.
		ItemData SetBikeItemData = TableManager.GetInstance().Get_DBItem(iBikeSetItemIdx);
		
		if (SetBikeItemData != null)
		{
			// The three checks compare against different IDs, so at most one of them fills the set
			// parts.
			if (SetBikeItemData.itemID == 41011101)
			{
				iSetFrameID = 41021101;
				iSetForkID = 41031101;
				iSetGearID = 41041101;
				iSetFrontTireID = 41051101;
				iSetRearTireID = 41061101;
				iSetSeatID = 41071101;
			}
			
			if (SetBikeItemData.itemID == 41011201)
			{
				iSetFrameID = 41021201;
				iSetForkID = 41031201;
				iSetGearID = 41041201;
				iSetFrontTireID = 41051201;
				iSetRearTireID = 41061201;
				iSetSeatID = 41071201;
			}
			
			if (SetBikeItemData.itemID == 41011301)
			{
				iSetFrameID = 41021301;
				iSetForkID = 41031301;
				iSetGearID = 41041301;
				iSetFrontTireID = 41051301;
				iSetRearTireID = 41061301;
				iSetSeatID = 41071301;
			}
		}
		
		// Preview Item Data Check In Order.
		if (iSetFrameID != 0)
			iFrameID = iSetFrameID;
		else if (iShopProductFrameIdx != 0)
			iFrameID = iShopProductFrameIdx;
		else
			iFrameID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_FRAME, curDBPack.bodyID);
		
		// Fork fallback order is set part, then slot field, then the negated basic UID for
		// curDBPack.bodyID. Every bike slot therefore ends with a non-zero ID.
		if (iSetForkID != 0)
			iForkID = iSetForkID;
		else if (iShopProductForkIdx != 0)
			iForkID = iShopProductForkIdx;
		else
			iForkID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_SUSPENSION, curDBPack.bodyID);
		
		if (iSetGearID != 0)
			iGearID = iSetGearID;
		else if (iShopProductCrankIdx != 0)
			iGearID = iShopProductCrankIdx;
		else
			iGearID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_GEAR, curDBPack.bodyID);
		
		if (iSetRearTireID != 0)
			irearTireID = iSetRearTireID;
		else if (iShopProductRearIdx != 0)
			irearTireID = iShopProductRearIdx;
		else
			irearTireID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_REARTIRE, curDBPack.bodyID);
		
		if (iSetFrontTireID != 0)
			ifrontTireID = iSetFrontTireID;
		else if (iShopProductFrontIdx != 0)
			ifrontTireID = iShopProductFrontIdx;
		else
			ifrontTireID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_FRONTTIRE, curDBPack.bodyID);
		
		if (iSetSeatID != 0)
			iSeatID = iSetSeatID;
		else if (iShopProductSeatIdx != 0)
			iSeatID = iShopProductSeatIdx;
		else
			iSeatID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_SADDLE, curDBPack.bodyID);
		
		// Unlike the wear, a bike part whose item or look data is missing is simply not drawn;
		// there is no second fallback.
		ItemData framedata = TableManager.GetInstance().Get_DBItem(iFrameID);
		ItemData forkdata = TableManager.GetInstance().Get_DBItem(iForkID);
		ItemData gearData = TableManager.GetInstance().Get_DBItem(iGearID);
		ItemData seatdata = TableManager.GetInstance().Get_DBItem(iSeatID);
		ItemData frontTireData = TableManager.GetInstance().Get_DBItem(ifrontTireID);
		ItemData rearTireData = TableManager.GetInstance().Get_DBItem(irearTireID);

		ItemLookOutData frameLookData = TableManager.GetInstance().GetItemLookOutData(iFrameID);
		ItemLookOutData forkLookData = TableManager.GetInstance().GetItemLookOutData(iForkID);
		ItemLookOutData gearLookData = TableManager.GetInstance().GetItemLookOutData(iGearID);
		ItemLookOutData seatLookData = TableManager.GetInstance().GetItemLookOutData(iSeatID);
		ItemLookOutData frontTireLookData = TableManager.GetInstance().GetItemLookOutData(ifrontTireID);
		ItemLookOutData rearTireLookData = TableManager.GetInstance().GetItemLookOutData(irearTireID);
		
		// Parts are attached in the order frame, fork, gear, seat, front tire, rear tire.
		if (framedata != null && frameLookData != null)
		{
			modelPath = frameLookData.Get_LookOutModelPath(character);
			matPath = frameLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (forkdata != null && forkLookData != null)
		{
			modelPath = forkLookData.Get_LookOutModelPath(character);
			matPath = forkLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (gearData != null && gearLookData != null)
		{
			modelPath = gearLookData.Get_LookOutModelPath(character);
			matPath = gearLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (seatdata != null && seatLookData != null)
		{
			modelPath = seatLookData.Get_LookOutModelPath(character);
			matPath = seatLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (frontTireData != null && frontTireLookData != null)
		{
			modelPath = frontTireLookData.Get_LookOutModelPath(character);
			matPath = frontTireLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (rearTireData != null && rearTireLookData != null)
		{
			modelPath = rearTireLookData.Get_LookOutModelPath(character);
			matPath = rearTireLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}

		// Puts the model back at the origin with unit scale after the parts are attached.
		this.gameObject.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
		this.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		this.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		this.gameObject.transform.localRotation = new Quaternion();
	}
	
	/// <summary>
	/// Repeats the wear half of PreEquipShopProduct, including the transform reset, but does not
	/// clear existing meshes, so the caller must clear them first or the parts stack.
	/// </summary>
	private void Progress_PreEquipWear()
	{
		KEY_CHARACTER_LIST character = ItemDB.userData.Get_PlayCharacterEnum();
		
		string modelPath = string.Empty;
		string matPath = string.Empty;
		string subModelPath = string.Empty;
		
		int iHelmetID = 0;
		int iJerseyID = 0;
		int iPantsID = 0;
		int iGloveID = 0;
		int iShoesID = 0;
		int iSafetypad = 0;
		int iSetHelmetID = 0;
		int iSetJerseyID = 0;
		int iSetPantsID = 0;
		int iSetGlovesID = 0;
		int iSetShoesID = 0;
		int iSetPadID = 0;
		
		// set item 판별.
		ItemData SetItemData = TableManager.GetInstance().Get_DBItem(iCostumeItemIdx);
		
		// Same set table as in PreEquipShopProduct, and again only 42010099 supplies a pad.
		if (SetItemData != null)
		{
			switch (SetItemData.itemID)
			{
			case 42010001:
				iSetHelmetID = 42021101;
				iSetJerseyID = 42031101;
				iSetPantsID = 42041101;
				iSetGlovesID = 42061101;
				iSetShoesID = 42051101;
				break;
			case 42010002:
				iSetHelmetID = 42021201;
				iSetJerseyID = 42031201;
				iSetPantsID = 42041201;
				iSetGlovesID = 42061201;
				iSetShoesID = 42051201;
				break;
			case 42010003:
				iSetHelmetID = 42021301;
				iSetJerseyID = 42031301;
				iSetPantsID = 42041301;
				iSetGlovesID = 42061301;
				iSetShoesID = 42051301;
				break;
			case 42010004:
				iSetHelmetID = 42021401;
				iSetJerseyID = 42031401;
				iSetPantsID = 42041401;
				iSetGlovesID = 42061401;
				iSetShoesID = 42051401;
				break;
			case 42010005:
				iSetHelmetID = 42021501;
				iSetJerseyID = 42031501;
				iSetPantsID = 42041501;
				iSetGlovesID = 42061501;
				iSetShoesID = 42051501;
				break;
			case 42010099:
				iSetHelmetID = 42029901;
				iSetJerseyID = 42039901;
				iSetPantsID = 42049901;
				iSetGlovesID = 42069901;
				iSetShoesID = 42059901;
				iSetPadID = 42079901;
				break;
			}
		}
		
		// Preview Item Data Check In Order.
		if (iSetHelmetID != 0)
			iHelmetID = iSetHelmetID;
		else if (iShopProductHelmatIdx != 0)
			iHelmetID = iShopProductHelmatIdx;
		
		if (iSetJerseyID != 0)
			iJerseyID = iSetJerseyID;
		else if (iShopProductJerseyIdx != 0)
			iJerseyID = iShopProductJerseyIdx;
		
		if (iSetPantsID != 0)
			iPantsID = iSetPantsID;
		else if (iShopProductPantsIdx != 0)
			iPantsID = iShopProductPantsIdx;
		
		if (iSetGlovesID != 0)
			iGloveID = iSetGlovesID;
		else if (iShopProductGloveID != 0)
			iGloveID = iShopProductGloveID;
		
		if (iSetShoesID != 0)
			iShoesID = iSetShoesID;
		else if (iShopProductShoseIdx != 0)
			iShoesID = iShopProductShoseIdx;

		// Same pad rule as above: an active, resolving costume set blocks the pad slot field.
		if (SetItemData != null)
		{
			if (SetItemData.itemID == 42010099)
				iSafetypad = iSetPadID;
		}
		else if(SetItemData == null && iShopProductSafePadIdx != 0)
		{
			iSafetypad = iShopProductSafePadIdx;
		}
		
		ItemData helmetdata = TableManager.GetInstance().Get_DBItem(iHelmetID);
		ItemData jerseyData = TableManager.GetInstance().Get_DBItem(iJerseyID);
		ItemData pantsdata = TableManager.GetInstance().Get_DBItem(iPantsID);
		ItemData gloveData = TableManager.GetInstance().Get_DBItem(iGloveID);
		ItemData shoesData = TableManager.GetInstance().Get_DBItem(iShoesID);
		ItemData safetyPadData = TableManager.GetInstance().Get_DBItem(iSafetypad);
		
		ItemLookOutData helmetLookData = TableManager.GetInstance().GetItemLookOutData(iHelmetID);
		ItemLookOutData jerseyLookData = TableManager.GetInstance().GetItemLookOutData(iJerseyID);
		ItemLookOutData pantsLookData = TableManager.GetInstance().GetItemLookOutData(iPantsID);
		ItemLookOutData gloveLookData = TableManager.GetInstance().GetItemLookOutData(iGloveID);
		ItemLookOutData shoesLookData = TableManager.GetInstance().GetItemLookOutData(iShoesID);
		ItemLookOutData safetyLookData = TableManager.GetInstance().GetItemLookOutData(iSafetypad);
		
		// Each of the five main wear slots draws either its previewed item or the basic item for
		// the character.
		if (helmetdata != null && helmetLookData != null)
		{
			modelPath = helmetLookData.Get_LookOutModelPath(character);
			matPath = helmetLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		else
		{
			// The basic UID is negated before the lookup, and its look data must exist, because it
			// is used without a null check.
			int ItemUID = -ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_HELMET, (int)character);
			
			modelPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutModelPath(character);
			matPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		// The jersey's off-model part uses the jersey's material and is skipped while a pad
		// resolves.
		if (jerseyData != null && jerseyLookData != null)
		{
			modelPath = jerseyLookData.Get_LookOutModelPath(character);
			matPath = jerseyLookData.Get_LookOutMaterialPath(character);
			
			if (jerseyLookData.steveLookOutOffModlePath != string.Empty)
				subModelPath = jerseyLookData.Get_LookOutOffModelPath(character);
			
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
			
			if (subModelPath != string.Empty && safetyPadData == null && safetyLookData == null)
				Progress_AddEquipmentPartsByItemData(subModelPath, matPath);
		}
		else
		{
			int ItemUID = -ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_JERSEY, (int)character);
			
			modelPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutModelPath(character);
			matPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (pantsdata != null && pantsLookData != null)
		{
			modelPath = pantsLookData.Get_LookOutModelPath(character);
			matPath = pantsLookData.Get_LookOutMaterialPath(character);
			
			// Reset so that a jersey off path found above is not attached again for the pants.
			subModelPath = string.Empty;
			if (pantsLookData.steveLookOutOffModlePath != string.Empty)
				subModelPath = pantsLookData.Get_LookOutOffModelPath(character);
			
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
			
			if (subModelPath != string.Empty && safetyPadData == null && safetyLookData == null)
				Progress_AddEquipmentPartsByItemData(subModelPath, matPath);
		}
		else
		{
			int ItemUID = -ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_PANTS, (int)character);
			
			modelPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutModelPath(character);
			matPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (gloveData != null && gloveLookData != null)
		{
			modelPath = gloveLookData.Get_LookOutModelPath(character);
			matPath = gloveLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		else
		{
			int ItemUID = -ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_GLOVES, (int)character);
			
			modelPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutModelPath(character);
			matPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (shoesData != null && shoesLookData != null)
		{
			modelPath = shoesLookData.Get_LookOutModelPath(character);
			matPath = shoesLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		else
		{
			int ItemUID = -ExtensionMethod.Get_BasicWearUID(ITEM_TYPE.EQUIP_WEAR_SHOES, (int)character);
			
			modelPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutModelPath(character);
			matPath = TableManager.GetInstance().GetItemLookOutData(ItemUID).Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		// The pad is drawn only when both its item and look entries exist and both paths are
		// non-null.
		if (safetyPadData != null && safetyLookData != null)
		{
			modelPath = safetyLookData.Get_LookOutModelPath(character);
			matPath = safetyLookData.Get_LookOutMaterialPath(character);
			
			if (modelPath != null && matPath != null)
				Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		// Same reset to origin, unit scale and default rotation as in PreEquipShopProduct.
		this.gameObject.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
		this.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		this.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		this.gameObject.transform.localRotation = new Quaternion();
	}
	
	/// <summary>
	/// Repeats the bike half of PreEquipShopProduct and resets the transform, without clearing
	/// existing meshes first.
	/// </summary>
	private void Progress_PreEquipBike()
	{
		KEY_CHARACTER_LIST character = ItemDB.userData.Get_PlayCharacterEnum();
		
		string modelPath = string.Empty;
		string matPath = string.Empty;
		
		int iFrameID = 0;
		int iForkID = 0;
		int iGearID = 0;
		int irearTireID = 0;
		int ifrontTireID = 0;
		int iSeatID = 0;
		int iSetFrameID = 0;
		int iSetForkID = 0;
		int iSetGearID = 0;
		int iSetFrontTireID = 0;
		int iSetRearTireID = 0;
		int iSetSeatID = 0;
		
		// iBikeSetItemIdx of 0, or an ID that does not resolve, gives no set parts.
		ItemData SetBikeItemData = TableManager.GetInstance().Get_DBItem(iBikeSetItemIdx);
		
		if (SetBikeItemData != null)
		{
			// Each known set fills all six set part IDs at once.
			if (SetBikeItemData.itemID == 41011101)
			{
				iSetFrameID = 41021101;
				iSetForkID = 41031101;
				iSetGearID = 41041101;
				iSetFrontTireID = 41051101;
				iSetRearTireID = 41061101;
				iSetSeatID = 41071101;
			}
			
			if (SetBikeItemData.itemID == 41011201)
			{
				iSetFrameID = 41021201;
				iSetForkID = 41031201;
				iSetGearID = 41041201;
				iSetFrontTireID = 41051201;
				iSetRearTireID = 41061201;
				iSetSeatID = 41071201;
			}
			
			if (SetBikeItemData.itemID == 41011301)
			{
				iSetFrameID = 41021301;
				iSetForkID = 41031301;
				iSetGearID = 41041301;
				iSetFrontTireID = 41051301;
				iSetRearTireID = 41061301;
				iSetSeatID = 41071301;
			}
		}
		
		// Preview Item Data Check In Order.
		if (iSetFrameID != 0)
			iFrameID = iSetFrameID;
		else if (iShopProductFrameIdx != 0)
			iFrameID = iShopProductFrameIdx;
		else
			iFrameID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_FRAME, curDBPack.bodyID);
		
		// Set part, then slot field, then the negated basic UID for the cached bodyID, the same
		// order used for the frame above.
		if (iSetForkID != 0)
			iForkID = iSetForkID;
		else if (iShopProductForkIdx != 0)
			iForkID = iShopProductForkIdx;
		else
			iForkID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_SUSPENSION, curDBPack.bodyID);
		
		if (iSetGearID != 0)
			iGearID = iSetGearID;
		else if (iShopProductCrankIdx != 0)
			iGearID = iShopProductCrankIdx;
		else
			iGearID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_GEAR, curDBPack.bodyID);
		
		if (iSetRearTireID != 0)
			irearTireID = iSetRearTireID;
		else if (iShopProductRearIdx != 0)
			irearTireID = iShopProductRearIdx;
		else
			irearTireID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_REARTIRE, curDBPack.bodyID);
		
		if (iSetFrontTireID != 0)
			ifrontTireID = iSetFrontTireID;
		else if (iShopProductFrontIdx != 0)
			ifrontTireID = iShopProductFrontIdx;
		else
			ifrontTireID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_FRONTTIRE, curDBPack.bodyID);
		
		if (iSetSeatID != 0)
			iSeatID = iSetSeatID;
		else if (iShopProductSeatIdx != 0)
			iSeatID = iShopProductSeatIdx;
		else
			iSeatID = -ExtensionMethod.Get_BasicBikeUID(ITEM_TYPE.EQUIP_BIKE_SADDLE, curDBPack.bodyID);

		
		// A part is attached only when both its item row and its look row resolve.
		ItemData framedata = TableManager.GetInstance().Get_DBItem(iFrameID);
		ItemData forkdata = TableManager.GetInstance().Get_DBItem(iForkID);
		ItemData gearData = TableManager.GetInstance().Get_DBItem(iGearID);
		ItemData seatdata = TableManager.GetInstance().Get_DBItem(iSeatID);
		ItemData frontTireData = TableManager.GetInstance().Get_DBItem(ifrontTireID);
		ItemData rearTireData = TableManager.GetInstance().Get_DBItem(irearTireID);
		
		ItemLookOutData frameLookData = TableManager.GetInstance().GetItemLookOutData(iFrameID);
		ItemLookOutData forkLookData = TableManager.GetInstance().GetItemLookOutData(iForkID);
		ItemLookOutData gearLookData = TableManager.GetInstance().GetItemLookOutData(iGearID);
		ItemLookOutData seatLookData = TableManager.GetInstance().GetItemLookOutData(iSeatID);
		ItemLookOutData frontTireLookData = TableManager.GetInstance().GetItemLookOutData(ifrontTireID);
		ItemLookOutData rearTireLookData = TableManager.GetInstance().GetItemLookOutData(irearTireID);
		
		// Same attach order as in PreEquipShopProduct: frame, fork, gear, seat, front tire, rear
		// tire.
		if (framedata != null && frameLookData != null)
		{
			modelPath = frameLookData.Get_LookOutModelPath(character);
			matPath = frameLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (forkdata != null && forkLookData != null)
		{
			modelPath = forkLookData.Get_LookOutModelPath(character);
			matPath = forkLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (gearData != null && gearLookData != null)
		{
			modelPath = gearLookData.Get_LookOutModelPath(character);
			matPath = gearLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (seatdata != null && seatLookData != null)
		{
			modelPath = seatLookData.Get_LookOutModelPath(character);
			matPath = seatLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (frontTireData != null && frontTireLookData != null)
		{
			modelPath = frontTireLookData.Get_LookOutModelPath(character);
			matPath = frontTireLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		if (rearTireData != null && rearTireLookData != null)
		{
			modelPath = rearTireLookData.Get_LookOutModelPath(character);
			matPath = rearTireLookData.Get_LookOutMaterialPath(character);
			Progress_AddEquipmentPartsByItemData(modelPath, matPath);
		}
		
		// Puts the model back at the origin after the bike parts are added.
		this.gameObject.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
		this.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		this.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		this.gameObject.transform.localRotation = new Quaternion();
	}
	#endregion
	
	// 프리뷰 아이템 클리어
	public void Progress_ClearItemData()
	{
		// Zeroes the six wear slots but keeps iCostumeItemIdx, so an active costume set still
		// refills its parts on the next PreEquipShopProduct. The model is not redrawn here.
		iShopProductHelmatIdx = 0;
		iShopProductJerseyIdx = 0;
		iShopProductPantsIdx = 0;
		iShopProductGloveID = 0;
		iShopProductSafePadIdx = 0;	
		iShopProductShoseIdx = 0;
		
		// Zeroes the six bike slots but keeps iBikeSetItemIdx. On the next rebuild, the empty
		// slots fall back to the basic parts unless a set is still active.
		iShopProductFrameIdx = 0;
		iShopProductForkIdx = 0;
		iShopProductCrankIdx = 0;
		iShopProductRearIdx = 0;
		iShopProductFrontIdx = 0;
		iShopProductSeatIdx = 0;
	}
}
