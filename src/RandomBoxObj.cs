/*
 * Shows one random box in the home scene: its material by box tier, and which of the clock, opened
 * and lock markers is visible. Refresh_RandomBox(RandomBox) stores the box. From then on Update
 * polls it each frame, so the countdown text and the switch from clock to opened follow the timer
 * without another refresh. A click goes to an open popup when the timer has finished and otherwise
 * to the box HUD popup, both through HomeScene.
 */
using Tutorial;
using UnityEngine;
using UnityEngine.UI;

public class RandomBoxObj : MonoBehaviour
{
    private RandomBox myRandomBox = null;
    private float alarmTime = 0.0f;

    [Header("랜덤박스 정보 표기 오브젝트")]
    [SerializeField] private GameObject clokObj;
    [SerializeField] private GameObject openObj;
    [SerializeField] private GameObject LockObj;

    [Header("Lock 표기 필드")]
    [SerializeField] private Text lockText;
    [SerializeField] private Image lockBackImage;
    [SerializeField] private GameObject canUnlockArrow;
    [SerializeField] private MeshRenderer meshRenderer;

    [Header("랜덤박스 설정")]
    [SerializeField] private Text clockText;
    [SerializeField] private Material[] boxMaterials;

    [Header("튜토리얼용 시간 화살표 원래는 없다")]
    [SerializeField] private GameObject tutorialTimeArrow;

    /// <summary>
    /// Progress_Alarm reads myRandomBox, so a box must be assigned before this object updates.
    /// </summary>
    private void Update()
    {
        Progress_Alarm();
    }

    #region 랜덤박스 갱신 파트
    public void Refresh_RandomBox(RandomBox randomBox)
    {
        if (randomBox == null)
        {
            // Hiding the object for a null box also stops Update, so the null box is never polled.
            gameObject.SetActive(false);
            return;
        }

        myRandomBox = randomBox;
        Refresh_RandomBox();
    }

    public void Refresh_RandomBox()
    {
        meshRenderer.material = Get_Material();

        clokObj.SetActive(Check_ClockActive());
        openObj.SetActive(Check_NowOpenActive());
        LockObj.SetActive(Check_LockActive());

        // Lock markers apply only while the box is not opening. The arrow shows whether the
        // character's box container allows an unlock right now.
        if (Check_LockActive())
        {
            CharacterDB myCharacter = ItemDB.Get_CharacterDB();

            bool isCanUnlock = myCharacter.randomBoxContainer.Check_CanUnlock();

            lockBackImage.color = new UnityEngine.Color(0.0f, 0.0f, 0.0f, 0.78f);
            lockText.color = UnityEngine.Color.white;
            canUnlockArrow.SetActive(isCanUnlock);
        }

        clockText.text = myRandomBox.Get_LeftTime();
    }

    /// <summary>
    /// boxMaterials must hold at least five entries in tier order: bronze, silver, gold, crystal,
    /// diamond. An unknown box id gets the bronze material.
    /// </summary>
    private UnityEngine.Material Get_Material()
    {
        switch (myRandomBox.Get_BoxID())
        {
            case (int)TYPE_KEY.ITEM_RANDOMBOX_BRONZE:
                return boxMaterials[0];

            case (int)TYPE_KEY.ITEM_RANDOMBOX_SILVER:
                return boxMaterials[1];

            case (int)TYPE_KEY.ITEM_RANDOMBOX_GOLD:
                return boxMaterials[2];

            case (int)TYPE_KEY.ITEM_RANDOMBOX_CRYSTAL:
                return boxMaterials[3];

            case (int)TYPE_KEY.ITEM_RANDOMBOX_DIAMOND:
                return boxMaterials[4];
        }

        return boxMaterials[0];
    }
    #endregion

    public void Progress_TutorialArrow(bool active)
    {
        canUnlockArrow.SetActive(active);
    }

    #region 알람 파트

    private void Progress_Alarm()
    {
        // Once the timer finishes, Progress_BoxOpen runs again on every later frame in which the
        // box still reports both opening and finished.
        if (myRandomBox.Check_IsOpening() == true)
        {
            clockText.text = myRandomBox.Get_LeftTime();

            if (myRandomBox.Check_OpenFinish() == true)
            {
                Progress_BoxOpen();
            }
        }
    }

    private void Progress_BoxOpen()
    {
        clokObj.SetActive(Check_ClockActive());
        openObj.SetActive(Check_NowOpenActive());
    }

    private bool Check_ClockActive()
    {
        // Besides returning its answer, this call shows the tutorial time arrow until all
        // tutorials are finished, so every refresh also updates that arrow.
        tutorialTimeArrow.SetActive(!ItemDB.Check_TutorialFinished_All());
        return (myRandomBox.Check_IsOpening() && !myRandomBox.Check_OpenFinish());
    }

    private bool Check_NowOpenActive()
    {
        return myRandomBox.Check_IsOpening() && myRandomBox.Check_OpenFinish();
    }

    private bool Check_LockActive()
    {
        return !myRandomBox.Check_IsOpening();
    }

    #endregion

    #region 버튼 이벤트

    public void Click_BoxEvent()
    {
        if (!ItemDB.Check_TutorialFinished_All())
        {
            Progress_TutorialArrow(false);
            if (myRandomBox.Check_IsOpening())
            {
                tutorialTimeArrow.SetActive(false);
            }
        }

        // Clicks count only in the street room. They are ignored while another popup is open,
        // unless that popup is the box HUD.
        if(!HomeScene.Instance.Check_Room(HOME_ROOM.STREET_ROOM))
        {
            return;
        }

        if(HomeScene.Instance.Check_PopupIsActive() && !HomeScene.Instance.Check_BoxHUDPopupIsActive())
        {
            return;
        }

        if (myRandomBox.Check_OpenFinish() == true)
        {
            if (HomeScene.Instance != null)
            {
                HomeScene.Instance.Progress_BoxOpenPopup(myRandomBox, Get_Material());
            }
        }
        else
        {
            if (HomeScene.Instance != null)
            {
                HomeScene.Instance.Progress_RandomBoxHUDPopup(this);
            }
        }
    }

    public RandomBox Get_RandBox()
    {
        return myRandomBox;
    }

    #endregion
}
