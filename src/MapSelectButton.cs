/*
 * Drives one stage button of the map select popup. Set_StageButtonState swaps every button sprite
 * between the Off and Lock images, and enables the collider, toggle highlight and stage label only
 * when the stage is unlocked. The two-argument form also redraws the stars from the clear rank.
 */
using UnityEngine;

public class MapSelectButton : MonoBehaviour {

    [Header("현재 오브젝트에서 설정")]
   [SerializeField] UISprite buttonSprite;
   [SerializeField] BoxCollider boxCollder;
   [SerializeField] UIToggle toggle;

    [Header("스테이지 인덱스 라벨 설정")]
    [SerializeField] UILabel stageLabel;

    [Header("별들 설정")]
    [SerializeField] UISprite[] stars;

    public void CallClick()
    {
        GetComponent<UIButton>().CallClick();
    }
    public void Set_StageButtonState(bool unlock)
    {
        buttonSprite.spriteName = string.Format("Image_Stage_Toggle_{0}", unlock ? "Off":"Lock");

        // 1. Button을 가지고 있다.
        // 2. 락 부분 해제 해야한다.
        var a_button = buttonSprite.GetComponent<UIButton>();
        // Normal, hover and pressed are all set to the same image, so the button does not change
        // its look on hover or press.
        a_button.normalSprite = string.Format("Image_Stage_Toggle_{0}", unlock ? "Off" : "Lock");
        a_button.hoverSprite = string.Format("Image_Stage_Toggle_{0}", unlock ? "Off" : "Lock");
        a_button.pressedSprite = string.Format("Image_Stage_Toggle_{0}", unlock ? "Off" : "Lock");

        // Disabling the collider makes a locked stage unclickable.
        boxCollder.enabled = unlock;
        toggle.activeSprite.enabled = unlock;
        stageLabel.enabled = unlock;
    }

    public void Set_StageButtonState(bool unlock, int clearRank)
    {
        Set_StageButtonState(unlock);
        Refresh_Star(clearRank);
    }

    public void Set_Toggle(bool check)
    {
        toggle.Set(check, true);
    }

    /// <summary>
    /// Stars with an index below clearRank use sprite 1 and the rest sprite 2; clearRank 2 with
    /// three stars gives 1, 1, 2.
    /// </summary>
    void Refresh_Star(int clearRank)
    {
        int starIndex = 2;
        for(int i = 0; i < stars.Length; i++)
        {
            starIndex = i < clearRank ? 1 : 2;
            stars[i].spriteName = string.Format("Icon_Racing_Star_{0}", starIndex);
        }
    }
}
