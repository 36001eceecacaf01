using UnityEngine;
using UnityEngine.SceneManagement;
using Downhill;
using DownHillMasters;

/// <summary>
/// The character select: a card's click (CharacterInfo.Progress_SelectCharacter, or a tap) picks
/// its character and shows its description; the confirmation gives the character if it is not
/// owned yet, makes it the playing one, saves and loads the home. A player who has not finished
/// the tutorials sees the select intro first; one who owns a character and can claim another is
/// offered the new one (SelectOtherCharacter).
/// </summary>
public class SelectScene : BaseScene
{
    // 카드와 그 캐릭터, 설명 (같은 순서)
    [SerializeField] private CharacterInfo[] characterInfos;
    [SerializeField] private KEY_CHARACTER_LIST[] characters;
    [SerializeField] private CharacterDescriptionString[] characterDescriptions;
    [SerializeField] private CharacterDescription characterDescription;
    [SerializeField] private SelectOtherCharacter selectOtherCharacter;
    // 선택 씬 인트로 (SelectSceneMrLee)
    [SerializeField] private GameObject selectIntro;

    private int selectIndex = -1;

    void Start()
    {
        ItemDB.Set_Load();
        UserData userData = ItemDB.Get_UserData();

        selectIntro.SetActive(ItemDB.Check_TutorialFinished_All() == false);
        if (userData.Get_OpenCharacterCount() > 0 && userData.Check_CanGetCharacter())
        {
            selectOtherCharacter.Init_SelectNewCharacter();
        }
        FadeIn(fadeInDuration);
    }

    // 카드의 버튼 클릭
    public void Button_SelectCharacter()
    {
        selectIndex = System.Array.IndexOf(characterInfos, UIButton.current.GetComponent<CharacterInfo>());
        for (int i = 0; i < characterInfos.Length; i++)
        {
            if (i != selectIndex)
            {
                characterInfos[i].Progress_ToggleDeSelect();
            }
        }

        CharacterDescriptionString description = characterDescriptions[selectIndex];
        characterDescription.Init_CharacterDescription((int)characters[selectIndex], description.Get_JobKey(), description.Get_Age(), description.Get_Description());
    }

    // 선택 확인: 없는 캐릭터는 받고, 플레이 캐릭터로 정해 홈으로
    public void Button_Confirm()
    {
        if (selectIndex < 0)
            return;

        KEY_CHARACTER_LIST character = characters[selectIndex];
        UserData userData = ItemDB.Get_UserData();
        if (userData.Check_HaveCharacter(character) == false)
        {
            userData.Progress_GetCharacter(character);
        }
        GlobalDataManager.GetInstance().Set_CharacterEnum = character;
        ItemDB.Init_CharBasicDataInsert();
        ItemDB.Progress_Save();

        FadeOut(fadeOutDuration, KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_LOAD_NEXT_SCENE));
    }

    public void LoadNextScene()
    {
        SceneManager.LoadScene(KeyEnum.GetKeyValue<KEY_SCENE_LIST>(KEY_SCENE_LIST.KEY_HOME_SCENE));
    }
}
