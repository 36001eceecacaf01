using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Tutorial
{
    /// <summary>
    /// The home's tutorial, after the race tutorial and the character select. Each step is an object
    /// of the home that plays when it is turned on and hands over by itself (HomeSceneStreetNN, the
    /// popups' tutorial arrows); this manager turns on the step the player has reached (ItemDB's
    /// tutorial version) when the home opens and when the random box popup closes, and at the last
    /// step (HomeSceneStreet11) records every tutorial finished.
    /// The steps by version: before the first level-up, the guide of the home; after it, the street's
    /// skill button; after the tutorial skill, the race button; with the race's reward box held, the
    /// guide, which hands over to the box step; once it is opened, the inventory button; after the
    /// first equip, the last step.
    /// </summary>
    public class TutorialHomeManager : MonoBehaviour
    {
        [Header("거리 튜토리얼 단계")]
        // 집 안내 (HomeSceneStreet08, 다음은 박스 단계)
        [SerializeField] private GameObject homeGuideStep;
        // 레이스 보상 박스 열기 (HomeSceneStreet09)
        [SerializeField] private GameObject randomBoxStep;
        // 마지막 단계 (HomeSceneStreet11)
        [SerializeField] private GameObject homeEndStep;

        private void Start()
        {
            if (!ItemDB.Check_TutorialFinished_All())
            {
                StartCoroutine(Progress_StartTutorial());
            }
        }

        // 홈이 거리 버튼을 만든 다음 프레임에 (HomeScene.Start)
        IEnumerator Progress_StartTutorial()
        {
            yield return null;

            Refresh_HomeTutorial();
        }

        /// <summary>
        /// Turns on the step of the tutorial version, and the others off.
        /// </summary>
        public void Refresh_HomeTutorial()
        {
            if (ItemDB.Check_TutorialFinished_All())
            {
                return;
            }

            Progress_StepsDisable();

            if (ItemDB.Check_TutorialVersion(UserInformation.E_TUTORIAL_CHECK.INVENTORY_EQUIP_ITEM))
            {
                homeEndStep.SetActive(true);
            }
            else if (ItemDB.Check_TutorialVersion(UserInformation.E_TUTORIAL_CHECK.RACE_REWARD_BOX))
            {
                // 보상 박스가 있으면 집 안내부터 (다음이 박스 단계), 열었으면 인벤토리 (거리의 창고 버튼)
                if (ItemDB.Get_CharacterDB().Get_RandomBoxAmount() > 0)
                {
                    homeGuideStep.SetActive(true);
                }
                else
                {
                    Progress_StreetButtonTuto(HOME_BT_TYPE.STREET_REINFORCE);
                }
            }
            else if (ItemDB.Check_TutorialVersion(UserInformation.E_TUTORIAL_CHECK.SKILL_EQUIP_USE_CLOSE_POPUP))
            {
                Progress_StreetButtonTuto(HOME_BT_TYPE.STREET_RACE);
            }
            else if (ItemDB.Check_TutorialVersion(UserInformation.E_TUTORIAL_CHECK.LEVEL_UP_POPUP))
            {
                Progress_StreetButtonTuto(HOME_BT_TYPE.STREET_CUSTOM_SKILL);
            }
            else
            {
                homeGuideStep.SetActive(true);
            }
        }

        /// <summary>
        /// The last step was left: every tutorial is finished and saved, and the street's buttons
        /// open by level again.
        /// </summary>
        public void Progress_TutorialFinish()
        {
            ItemDB.Set_FinishedTutorial();
            Progress_StepsDisable();

            if (HomeScene.Instance != null)
            {
                HomeScene.Instance.Progress_ButtonByLevel();
            }
        }

        private void Progress_StepsDisable()
        {
            homeGuideStep.SetActive(false);
            randomBoxStep.SetActive(false);
            homeEndStep.SetActive(false);
        }

        // 거리 버튼 하나만 화살표와 함께 누를 수 있게 (다른 거리 버튼은 회색, 입력 없음)
        private void Progress_StreetButtonTuto(HOME_BT_TYPE btType)
        {
            if (HomeScene.Instance == null)
            {
                return;
            }

            List<HomeMenuBT> buttons = HomeScene.Instance.Get_HomeMenuBTs(HOME_ROOM.STREET_ROOM);
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].Get_ButtonType == btType)
                {
                    buttons[i].Progress_TutoActive();
                }
                else
                {
                    buttons[i].Progress_TutoDisable();
                }
            }
        }
    }
}
