/*
 * Keeps a static handle to the play-scene tutorial manager and maps PLAYSCENE_TUTO values to step
 * objects set in the inspector. PlayTutorial, called from PlaySceneTutoTrigger, activates the
 * mapped step. Each frame the manager also finds the object named Collider_TutorialTrigger, caches
 * it and keeps it active. GetMrLeeImgPath picks a pose number different from the last one and
 * builds a name from it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TutorialMgrPlay : MonoBehaviour
{
    /// <summary>
    /// Set in Awake with no check, so the last instance to wake becomes Instance.
    /// </summary>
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

    /// <summary>
    /// Last chosen pose, from 1 to 3; it starts at 1, so the first pick is 2 or 3.
    /// </summary>
    int iMrLeePose = 1;

    GameObject tutorialTrigger = null;

    /// <summary>
    /// Only the ten steps added in Awake can be started through PlayTutorial.
    /// </summary>
    Dictionary<int, GameObject> dicTutorial = new Dictionary<int, GameObject>();

    void Awake()
    {
        Instance = this;
        // Dictionary.Add throws on a repeated key, so two enum members with the same value would
        // stop Awake here.
        dicTutorial.Add( (int)PLAYSCENE_TUTO.TUTO00, playSceneTuto00 );
        dicTutorial.Add( (int)PLAYSCENE_TUTO.TUTO01, playSceneTuto01 );
        dicTutorial.Add( (int)PLAYSCENE_TUTO.TUTO15, playSceneTuto15 );
        dicTutorial.Add( (int)PLAYSCENE_TUTO.TUTO16, playSceneTuto16 );
        dicTutorial.Add( (int)PLAYSCENE_TUTO.TUTO17, playSceneTuto17 );
        dicTutorial.Add( (int)PLAYSCENE_TUTO.TUTO18, playSceneTuto18 );
        dicTutorial.Add( (int)PLAYSCENE_TUTO.TUTO19, playSceneTuto19 );
        dicTutorial.Add( (int)PLAYSCENE_TUTO.TUTO20, playSceneTuto20 );
        dicTutorial.Add( (int)PLAYSCENE_TUTO.TUTO21, playSceneTuto21 );
        dicTutorial.Add( (int)PLAYSCENE_TUTO.TUTO26, playSceneTuto26 );
    }

    private void Update()
    {
        // The search includes inactive scene objects and does nothing when no object has that name.
        if ( tutorialTrigger == null )
            tutorialTrigger = FindSceneObject("Collider_TutorialTrigger");
        // Activation repeats every frame, so anything that disables the trigger object is undone
        // on the next Update.
        if ( tutorialTrigger != null )
            tutorialTrigger.SetActive( true );
    }

    private static GameObject FindSceneObject(string objName)
    {
        // FindObjectsOfTypeAll also returns prefabs and other loaded assets; the scene check keeps
        // only objects in a loaded scene, and the first name match wins.
        foreach ( GameObject go in Resources.FindObjectsOfTypeAll<GameObject>() )
        {
            if ( go.name == objName && go.scene.IsValid() )
                return go;
        }
        return null;
    }

    public void PlayTutorial(PLAYSCENE_TUTO tuto)
    {
        int num = (int)tuto;

        // An unregistered value returns silently, and a step that is already active stays active.
        if ( dicTutorial.ContainsKey(num) == false )
        {
            return;
        }

        dicTutorial[num].gameObject.SetActive(true);
    }

    public string GetMrLeeImgPath()
    {
        int pose = 0;

        for (int i = 1; i <= 1; i++ )
        {
            // Random.Range with int bounds excludes the maximum, so pose is 1, 2 or 3.
            pose = UnityEngine.Random.Range(1, 4);

            if ( iMrLeePose == pose )
            {
                // Decrementing i repeats the single pass until pose differs from the previous one:
                // with iMrLeePose at 2, draws of 2 are retried until 1 or 3 comes up.
                i--;
            }
        }

        iMrLeePose = pose;

        return "boss_01_pose_L0" + iMrLeePose.ToString();
    }
}
