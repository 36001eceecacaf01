/*
 * Announces a level-up: plays a sound, shows the new level and the trick points from the level-up
 * table, and during the tutorial records this step and shows a guide arrow. Closing hides it and
 * calls HomeScene's Progress_ButtonByLevel.
 */
using UnityEngine;

public class LevelUpPopup : MonoBehaviour
{
    [SerializeField]
    private UILabel levelLabel;                     //레벨업 하였을 때 정보를 보여줄 라벨

    [SerializeField]
    private UILabel skillPoint;

    [SerializeField]
    private GameObject tutoArrowObj;

    //레벨업 팝업을 출력하기
    public void Init_LevelUpInfo(int level)
    {
        SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.popup_LevelUp);
        this.gameObject.SetActive(true);
        levelLabel.text = level.ToString();
        // The points come from the row for the new level, e.g. "+ 3" when iGetTrickPoint is 3.
        skillPoint.text = string.Format("+ {0}", TableManager.GetInstance().Get_LevelUpInfoData(level).iGetTrickPoint);
        if (!ItemDB.Check_TutorialFinished_All())
        {
            ItemDB.Set_TutorialVersion(UserInformation.E_TUTORIAL_CHECK.LEVEL_UP_POPUP);
        }

        tutoArrowObj.SetActive(!ItemDB.Check_TutorialFinished_All());
    }

    //레벨업 팝업 비활성화
    private void Progress_PopupDisable()
    {
        this.gameObject.SetActive(false);
    }

    //레벨업 팝업 비활성화
    public void Button_Close()
    {
        Progress_PopupDisable();
        if (HomeScene.Instance != null)
        {
            HomeScene.Instance.Progress_ButtonByLevel();
        }
    }
}
