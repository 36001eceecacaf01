/*
 * Drives one character slot on a selection screen. Start loads ItemDB and caches the user data,
 * then Init_CharacterInfo picks one of three looks: no character owned yet, this character owned
 * (level and new icon from its CharacterDB), or locked (greyed portrait, collider off, countdown
 * shown). While the character is not owned, Update refreshes the countdown every frame and unlocks
 * the slot once the user may take a character. Selection goes through the UIToggle and UIButton on
 * the same object.
 */
using UnityEngine;
using Downhill;

namespace DownHillMasters
{
    public class CharacterInfo : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Start; the methods that read it need Start to have run first.
        /// </summary>
        UserData userData;

        private CharacterDB characterDB;

        /// <summary>
        /// Grey tint for portrait sprites while the slot cannot be picked; white restores them.
        /// </summary>
        private Color disableColor = new Color(0.5f, 0.5f, 0.5f);

        [SerializeField] private KEY_CHARACTER_LIST character = KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE;
        [SerializeField] private UISprite[] disableColorSprite;
        [SerializeField] private GameObject newInfo;
        [SerializeField] private GameObject levelPanel;
        [SerializeField] private UILabel levelLabel;
        [Header("다음 캐릭터를 얻을 수 있는 남은 시간")]
        [SerializeField] private UILabel countDownLabel;
        [SerializeField] private GameObject selectArrow;

        /// <summary>
        /// Selection needs the character to be owned, or a new character to be obtainable, and an
        /// enabled collider. The toggle is then switched on and a click is raised, so the button's
        /// handlers run as if tapped.
        /// </summary>
        public void Progress_SelectCharacter()
        {
            if (this.userData.Check_HaveCharacter(this.character) || this.userData.Check_CanGetCharacter())
            {
                if (base.GetComponent<BoxCollider>().enabled)
                {
                    SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.clickSound);

                    GetComponent<UIToggle>().Set(true, true);
                    GetComponent<UIButton>().CallClick();
                }
            }
        }

        void Start()
        {
			ItemDB.Get_Instance();
			ItemDB.Set_Load();

            this.userData = ItemDB.userData;
            Init_CharacterInfo();
        }

        void Update()
        {
            // This runs every frame, so once a character can be taken, Init_CanCharacterSelect is
            // reapplied on each frame while the condition holds.
            if (this.userData.Check_HaveCharacter(this.character) == false)//그 캐릭터를 가지고 있지 않을 때
            {
                this.countDownLabel.text = ItemDB.Get_UserData().Get_LeftNextCharacterSelectTime();

                //다음 캐릭터를 받을 수 있을 때
                if (this.userData.Check_CanGetCharacter())
                {
                    Init_CanCharacterSelect();
                }
            }
        }

        /// <summary>
        /// With no characters owned, every slot shows level "01" and stays clickable. Otherwise
        /// only the owned character shows its stored level; the other slots are locked.
        /// </summary>
        private void Init_CharacterInfo()
        {
            if (ItemDB.Check_UserHaveCharacter() == false)
            {
                Init_NoneHaveCharacter();
            }
            else if (ItemDB.Check_UserHaveCharacter())//캐릭터를 가지고 있을 때
            {
                //이 캐릭터를 가지고 있을 때
                if (this.userData.Check_HaveCharacter(this.character))
                {
                    this.characterDB = ItemDB.Get_CharacterDB(this.character);
                    Init_Level(this.characterDB.Get_Level().ToString());
                    Init_NewIcon(this.characterDB.Check_BoxOpenFinish());
                }
                else//다음 캐릭터를 가질 수 없을 때
                {
                    Init_CantSelectCharacter();
                }
            }
        }

        void Init_NoneHaveCharacter()
        {
            Init_NewIcon(false);
            Init_Level(Get_LevelString(1));
        }

        public void Init_CantSelectCharacter()
        {
            Init_NewIcon(false);
            // The "-1" marker hides levelPanel in Init_Level.
            Init_Level("-1");//-1 필드나 레벨을 출력하지 않겠다는 뜻
            base.GetComponent<BoxCollider>().enabled = false;
            Progress_PortraitSetting(false);
            this.countDownLabel.gameObject.SetActive(true);
        }

        /// <summary>
        /// Matches the locked look but keeps the new icon as it is and hides the countdown.
        /// </summary>
        public void Init_AlreadtOwnCharacterSelect()
        {
            Init_Level("-1");//-1 필드나 레벨을 출력하지 않겠다는 뜻
            base.GetComponent<BoxCollider>().enabled = false;
            Progress_PortraitSetting(false);
            this.countDownLabel.gameObject.SetActive(false);
        }

        public bool Check_HaveCharacter()
        {
            return this.userData.Check_HaveCharacter(this.character);
        }

        public void Progress_ToggleSelect()
        {
            GetComponent<UIToggle>().value = true;
        }

        public void Progress_ToggleDeSelect()
        {
            GetComponent<UIToggle>().value = false;
            GetComponent<UIToggle>().Set(false, false);
            Init_NewIcon(false);
        }

        /// <summary>
        /// Reverses the locked look: the collider is on, the portrait is white and the countdown is
        /// hidden.
        /// </summary>
        public void Init_CanCharacterSelect()
        {
            Init_NewIcon(false);
            Init_Level("-1");//-1 필드나 레벨을 출력하지 않겠다는 뜻
            base.GetComponent<BoxCollider>().enabled = true;
            Progress_PortraitSetting(true);
            this.countDownLabel.gameObject.SetActive(false);
        }

        private void Init_NewIcon(bool active)
        {
            newInfo.SetActive(active);
        }

        /// <summary>
        /// The label text is still written for "-1", but its panel is hidden.
        /// </summary>
        private void Init_Level(string level)
        {
            if (level == "-1")
                levelPanel.SetActive(false);

            this.levelLabel.text = string.Format("LV.{0}", level);
        }

        private void Progress_PortraitSetting(bool active)
        {
            if (active == false)
            {
                for (int i = 0; i < this.disableColorSprite.Length; ++i)
                {
                    disableColorSprite[i].color = disableColor;
                }
            }
            else
            {
                for (int i = 0; i < this.disableColorSprite.Length; ++i)
                {
                    disableColorSprite[i].color = Color.white;
                }
            }
        }

        /// <summary>
        /// Pads single-digit levels: 1 gives "01", 12 stays "12".
        /// </summary>
        string Get_LevelString(int level)
        {
            return level.ToString().Length == 1 ? "0" + level.ToString() : level.ToString();
        }

        public void Progress_SelectArrowActive()
        {
            this.selectArrow.SetActive(true);
        }
    }
}
