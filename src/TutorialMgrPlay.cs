using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Scene singleton that maps trigger numbers to tutorial step objects.
/// </summary>
public class TutorialMgrPlay : MonoBehaviour
{
    public static TutorialMgrPlay Instance;

    [SerializeField]
    public GameObject playSceneTuto00 = null;
    [SerializeField]
    public GameObject playSceneTuto01 = null;
    [SerializeField]
    public GameObject playSceneTuto02 = null;
    [SerializeField]
    public GameObject playSceneTuto03 = null;
    [SerializeField]
    public GameObject playSceneTuto04 = null;
    [SerializeField]
    public GameObject playSceneTuto05 = null;
    [SerializeField]
    public GameObject playSceneTuto06 = null;
    [SerializeField]
    public GameObject playSceneTuto07 = null;
    [SerializeField]
    public GameObject playSceneTuto08 = null;
    [SerializeField]
    public GameObject playSceneTuto09 = null;
    [SerializeField]
    public GameObject playSceneTuto10 = null;
    [SerializeField]
    public GameObject playSceneTuto11 = null;
    [SerializeField]
    public GameObject playSceneTuto12 = null;
    [SerializeField]
    public GameObject playSceneTuto13 = null;
    [SerializeField]
    public GameObject playSceneTuto14 = null;
    [SerializeField]
    public GameObject playSceneTuto15 = null;
    [SerializeField]
    public GameObject playSceneTuto16 = null;
    [SerializeField]
    public GameObject playSceneTuto17 = null;
    [SerializeField]
    public GameObject playSceneTuto18 = null;
    [SerializeField]
    public GameObject playSceneTuto19 = null;
    [SerializeField]
    public GameObject playSceneTuto20 = null;
    [SerializeField]
    public GameObject playSceneTuto21 = null;
    [SerializeField]
    public GameObject playSceneTuto22 = null;
    [SerializeField]
    public GameObject playSceneTuto23 = null;
    [SerializeField]
    public GameObject playSceneTuto24 = null;
    [SerializeField]
    public GameObject playSceneTuto25 = null;
    [SerializeField]
    public GameObject playSceneTuto26 = null;

    int iMrLeeCount = 1;

    GameObject tutorialTrigger = null;

    Dictionary<int, GameObject> dicTutorial = new Dictionary<int, GameObject>();

    void Awake()
    {
        // Instance is overwritten by whichever instance woke last.
        Instance = this;
        // Keys are the step number plus 1, for example 16 maps to playSceneTuto15. Numbers with no
        // entry are ignored by PlayTutorial.
        dicTutorial.Add( 1, playSceneTuto00 );
        dicTutorial.Add( 2, playSceneTuto01 );
        dicTutorial.Add( 16, playSceneTuto15 );
        dicTutorial.Add( 17, playSceneTuto16 );
        dicTutorial.Add( 18, playSceneTuto17 );
        dicTutorial.Add( 19, playSceneTuto18 );
        dicTutorial.Add( 20, playSceneTuto19 );
        dicTutorial.Add( 21, playSceneTuto20 );
        dicTutorial.Add( 22, playSceneTuto21 );
        dicTutorial.Add( 27, playSceneTuto26 );
    }

    private void Update()
    {
        // The search includes inactive scene objects and does nothing when no object has that name.
        if ( tutorialTrigger == null )
            tutorialTrigger = FindSceneObject("Collider_TutorialTrigger");
        GameObject _obj = tutorialTrigger;
        if ( _obj != null )
            _obj.SetActive( true );
    }

    private static GameObject FindSceneObject(string objName)
    {
        foreach ( GameObject go in Resources.FindObjectsOfTypeAll<GameObject>() )
        {
            if ( go.name == objName && go.scene.IsValid() )
                return go;
        }
        return null;
    }

    public void PlayTutorial(PLAYSCENE_TUTO tuto)
    {
        // The enum value is used as the key directly, so PLAYSCENE_TUTO values must follow the key
        // numbering.
        int num = (int)tuto;

        if ( dicTutorial.ContainsKey(num) == false )
        {
            return;
        }

        dicTutorial[num].gameObject.SetActive(true);
    }

    public string GetMrLeeImgPath()
    {
        // Picks a random pose from 1 to 3 that differs from the previous one. Random.Range with
        // int arguments excludes the upper bound 4.
        int tmp = 0;

        for (int i = 1; i <= 1; i++ )
        {
            tmp = UnityEngine.Random.Range(1, 4);

            if ( iMrLeeCount == tmp )
            {
                // Repeats the draw while it equals the last pose.
                i--;
            }
        }

        iMrLeeCount = tmp;

        // For example, pose 2 gives "boss_01_pose_L02".
        string result = "boss_01_pose_L0" + iMrLeeCount.ToString();

        return result;
    }
}
