/*
 * Gives scripts one shared audio source through a static Instance that Awake sets and OnDestroy
 * clears. The inspector clips are only fields; they play through PlayOneShot on that source. Awake
 * must run before any caller uses Instance or myAudio.
 */
using UnityEngine;

/// <summary>
/// The scene's sound singleton: its audio source and the clips the screens play through it. Volume
/// and mute follow AudioListener.volume, which the options set.
/// </summary>
public class SoundMgr : MonoBehaviour
{
    /// <summary>
    /// Set by the most recent Awake, so a second SoundMgr that wakes later replaces the first. It
    /// is null before any Awake and after the current one is destroyed.
    /// </summary>
    public static SoundMgr Instance;

    /// <summary>
    /// If nothing is assigned in the inspector, Awake adds a source, so PlayOneShot has one once
    /// Awake has run.
    /// </summary>
    public AudioSource myAudio;

    [Header("UI")]
    public AudioClip clickSound;
    public AudioClip popupSound;
    public AudioClip buySound;
    public AudioClip enchantSound;
    public AudioClip itemRepairSound;
    public AudioClip popup_LevelUp;

    [Header("Home")]
    public AudioClip completeExcercise;
    public AudioClip restComplete;
    public AudioClip office_Task_Finish;

    [Header("Home Task (AnimationStateManager)")]
    public AudioClip steminaSound;
    public AudioClip cyclesSound;
    public AudioClip trampolineSoundST;
    public AudioClip trampolineSoundMA;
    public AudioClip trampolineSoundDE;
    public AudioClip rcCarST;
    public AudioClip dronST;
    public AudioClip dailyWorkST;
    public AudioClip steve_Office_Phone;
    public AudioClip ideaWorkST;
    public AudioClip videoMeetingST;
    public AudioClip photographicMA;
    public AudioClip clothCutMA;
    public AudioClip ironingMA;
    public AudioClip sewingMA;
    public AudioClip sleepMA;
    public AudioClip catPlayMA;
    public AudioClip knifeRepairDE;
    public AudioClip slicingVegetablesDE;
    public AudioClip cookingSoupDE;
    public AudioClip cookingPastaDE;
    public AudioClip juicingDE;
    public AudioClip sleepDE;
    public AudioClip eatDeliveryCoolDE;
    public AudioClip ukuleleDE;
    public AudioClip flowerManageDE;
    public AudioClip basketBallDE;

    [Header("Race")]
    public AudioClip countDownConting;
    public AudioClip countDownGo;
    public AudioClip racingStartbus;
    public AudioClip singleWin;
    public AudioClip singleLose;
    public AudioClip bikeLandingSound;
    public AudioClip stunSound;
    public AudioClip bilkeCrashSteve;
    public AudioClip bikeCrashSyneza;
    public AudioClip bikeCrashMarie;
    public AudioClip skillSuccessSteve;
    public AudioClip skillSuccessSyneza;
    public AudioClip skillSuccessMarie;
    public AudioClip skillThomas;
    public AudioClip skillSuperMan;
    public AudioClip skillRoller;
    public AudioClip skillRightKick;
    public AudioClip skillAllEars;
    public AudioClip skill1990;

    void Awake()
    {
        Instance = this;
        if (myAudio == null)
            myAudio = gameObject.AddComponent<AudioSource>();
    }

    void OnDestroy()
    {
        // Only the current holder clears Instance, so destroying an older, replaced SoundMgr
        // leaves the newer one reachable.
        if (Instance == this)
            Instance = null;
    }

    /// <summary>
    /// A one-shot clip layers over whatever the source is already playing; several clicks in a row
    /// overlap instead of cutting each other off.
    /// </summary>
    public void PlayOneShot(AudioClip clip)
    {
        myAudio.PlayOneShot(clip);
    }
}
