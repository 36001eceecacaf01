/*
 * Shows the new-character tutorial panel: Init_SelectNewCharacter resets each character entry,
 * picks the label text by how many characters are open, and shows the panel with its button and
 * skip hidden until a coroutine enables them after 0.8 seconds. Button_SelectNewCharacter then
 * hides the tutorial and shows the select arrow on every character not yet owned.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SelectOtherCharacter : MonoBehaviour
{
    [Header("캐릭터 선택 제어 위한 필드")]
    [SerializeField]
    private DownHillMasters.CharacterInfo[] characterInfos;

    [Header("튜토리얼 오브젝트 설정")]
    [SerializeField]
    private GameObject tutoObj;

    [SerializeField]
    private UILabel newCharacterLevel;

    [SerializeField]
    private BoxCollider buttonCollider;
    [SerializeField]
    private GameObject skipObj;

    public void Init_SelectNewCharacter()
    {
        for ( int i = 0; i < characterInfos.Length; i++ )
        {
            characterInfos[i].Init_AlreadtOwnCharacterSelect();
        }

        int openCount = ItemDB.Get_UserData().Get_OpenCharacterCount();
        // Exactly one open character uses one text key; zero, two or more use the other.
        if ( openCount == 1 )
        {
            newCharacterLevel.TextKey = 60002378;
        }
        else
        {
            newCharacterLevel.TextKey = 60002379;
        }
        
        gameObject.SetActive( true );
        tutoObj.SetActive( true );

        buttonCollider.enabled = false;
        skipObj.SetActive( false );
        

        StartCoroutine( Progress_SkipActive() );
    }

    IEnumerator Progress_SkipActive()
    {
        // A realtime wait ignores Time.timeScale, so the delay still ends while the game is
        // paused.
        yield return new WaitForSecondsRealtime( 0.8f );
        buttonCollider.enabled = true;
        skipObj.SetActive( true );
    }

    public void Button_SelectNewCharacter()
    {
        tutoObj.SetActive( false );
        for ( int i = 0; i < characterInfos.Length; i++ )
        {
            if(characterInfos[i].Check_HaveCharacter() == false )
            {
                characterInfos[i].Progress_SelectArrowActive();
            }
        }
    }
}
