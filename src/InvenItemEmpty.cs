/*
 * Places an empty inventory slot on a five-column grid, using its sprite's size plus a small gap
 * as the cell pitch.
 */
using UnityEngine;

public class InvenItemEmpty : MonoBehaviour {

	public void SetScrollPos( int iInventoryItemPosIdx, int iColumnNum)
	{
		// 현재 인덱스에 맞는 위치를 계산
		// 정해진 인벤토리 사이즈나
		// 인덱스에 맞게 위치를 설정해준다.
		UISprite sprite = GetComponent<UISprite>();
		if(sprite == null) {	return; }

		this.transform.localScale = new Vector3(1f, 1f, 1f);
		this.transform.position = Vector3.zero;
		this.transform.localPosition = Vector3.zero;

		// Index 7 with a 100x120 sprite gives column 2, row 1, so x = -403 + 2*103 = -197 and y =
		// 279 - 124 = 155.
		int iIdx = iInventoryItemPosIdx % 5;
		int iLineNum = iInventoryItemPosIdx / 5;

		Vector3 localPos = new Vector3();
		localPos.x = (-403) + (iIdx * (sprite.width + 3));
		localPos.y = (+279) - (iLineNum * (sprite.height + 4));

		this.transform.localPosition = localPos;
	}
}
