/*
 * Prepares the world grand prix versus screen: it sets game-mode state, shows the boss and player
 * models and names, and three seconds later starts loading the race scenes. "Santorini" loads in
 * single mode with activation held until loading is done, then the world map named by
 * NextSceneInfo is added before activation is released. ChangeScene and FadeOut chain by method
 * name through Invoke.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class WorldGrandPrixVSScene : BaseScene
{
	#region Label Data
	[Header("이름 라벨")]
    [SerializeField]
    private UILabel bossLabel;
    [SerializeField]
    private UILabel playerLabel;
    #endregion

    #region Server Data
    private NextSceneInfo nextSceneInfo;
	#endregion

	#region Data
	[Header("모델 데이터")]
	[SerializeField] private LoadingAssembly aiModel;
	[SerializeField] private LoadingAssembly oldManModel;
	public LoadingAssembly playerModel;
	public LoadingAssembly steveModel;
	public LoadingAssembly marieModel;
	public LoadingAssembly synezaModel;
    #endregion

    #region Async
    private AsyncOperation map1;
	#endregion

	
	
	#region Unity Lifecycle
	private void Start()
    {
        // NextSceneInfo supplies the world map name later used by Progress_LoadSantorini; without
        // it, setup stops here and no load is scheduled.
        nextSceneInfo = GameObject.Find("NextSceneInfo").GetComponent<NextSceneInfo>();
        if (nextSceneInfo == null)
        {
            return;
        }

        // 모드 변경
        GameStruct.Instance.wantedPlayerCount = 1;
        GameStruct.Instance.startPlayerInfo.Add(PlayerNum.Player_Num1, 0);
        GameStruct.Instance.mode = RIDING_GAME_MODE.WORLD_GRAND_PRIX;
        
        // AI 설정
        int iBossIdx = GlobalDataManager.GetInstance().iEnemyCharIdx;
        // 29000001 selects the separate oldManModel and sets its animator bool; every other index
        // uses the shared aiModel.
        if (iBossIdx != 29000001)
        {
            aiModel.gameObject.SetActive(true);
            oldManModel.gameObject.SetActive(false);
            aiModel.Set_BossKey(iBossIdx);
            aiModel.Init_Character();
        }
        else
        {
            aiModel.gameObject.SetActive(false);
            oldManModel.gameObject.SetActive(true);
            oldManModel.Set_BossKey(iBossIdx);
            oldManModel.Init_Character();
            oldManModel.GetComponent<Animator>().SetBool("1", true);
        }
        bossLabel.TextKey = GlobalDataManager.Get_BossNameKey(iBossIdx);
        
        // Player 설정
        var charId = (KEY_CHARACTER_LIST)ItemDB.Get_CharacterDB().bodyID;
        // If bodyID matches none of the three cases, no character-specific model is activated, but
        // playerModel is still initialised.
        switch (charId)
        {
            case KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE:
                steveModel.gameObject.SetActive(true);
                steveModel.Init_Character();
                break;
            case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE:
                marieModel.gameObject.SetActive(true);
                marieModel.Init_Character();
                break;
            case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA:
                synezaModel.gameObject.SetActive(true);
                synezaModel.Init_Character();
                break;
        }
        playerModel.Init_Character();
        playerLabel.TextKey = GlobalDataManager.Get_CharacterNameKey();
        
        // 일정 시간 후 씬 전환
        Invoke("PreLoadNextScene", 3f);
    }
	#endregion
	
	#region Method
	public override void ChangeScene()
	{
		// Invokes the method named by KEY_FADE_OUT after fadeInDuration plus showDuration; for
		// example, 1 plus 2 gives a 3 second delay.
		Invoke(KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_FADE_OUT), fadeInDuration + showDuration);
	}

	public void FadeOut()
	{
		FadeOut(fadeOutDuration, KeyEnum.GetKeyValue<KEY_METHOD_LIST>(KEY_METHOD_LIST.KEY_LOAD_NEXT_SCENE));
	}

	public void PreLoadNextScene()
	{
		StartCoroutine(Progress_LoadSantorini());
	}
	#endregion
	
	#region Async Loading
	IEnumerator Progress_LoadSantorini()
	{
		// 월드 그랑프리 플레이 씬 미리 로딩
		map1 = SceneManager.LoadSceneAsync("Santorini", LoadSceneMode.Single);
		map1.allowSceneActivation = false;

		// Unity holds progress at 0.9 while allowSceneActivation is false, so this loop waits for
		// loading to finish without activating the scene.
		while(map1.progress < 0.9f)
		{
			yield return null;
		}

		// 기존 씬 언로드 및 현재 씬 활성화
		SceneManager.LoadScene(nextSceneInfo.Get_WorldMapName(), LoadSceneMode.Additive);
		// Activation was held back so that the additive world map request is issued first.
		map1.allowSceneActivation = true;
	}
	
	/// <summary>
	/// Loads "World_0" in single mode with the same wait-at-0.9 pattern, then activates it as soon
	/// as loading completes.
	/// </summary>
	IEnumerator LoadNewScene()
	{
	   AsyncOperation async = SceneManager.LoadSceneAsync("World_0", LoadSceneMode.Single);
	   async.allowSceneActivation = false;
   
	   while(async.progress < 0.9f)
	   {
		  yield return null;
	   }
   
	   async.allowSceneActivation = true;
	}
	#endregion
}
