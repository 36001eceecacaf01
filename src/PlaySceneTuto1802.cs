/*
 * Pauses play and animates a skill input hint: a left finger with its effect and the first of
 * three input images, then, in skillInputTuto02, the second image. DrLeeSpeech ends the step by
 * deactivating this object, resuming play and activating nextTutotialElement. That deactivation
 * also stops any coroutine still running on the object. Both hint coroutines finish by setting
 * volumSet to 0.4 on the first RiderControll found.
 */
using UnityEngine;
using System.Collections;

public class PlaySceneTuto1802 : MonoBehaviour
{
    public float timer = 0.0f;
    [SerializeField]
    UISprite fingerImgL = null;
    [SerializeField]
    UISprite fingerEffImgL = null;

    [SerializeField]
    UISprite fingerImgR = null;
    [SerializeField]
    UISprite fingerEffImgR = null;

    [SerializeField]
    GameObject skillInput01Obj = null;
    [SerializeField]
    GameObject skillInput02Obj = null;
    [SerializeField]
    GameObject skillInput03Obj = null;

    [SerializeField]
    GameObject nextTutotialElement = null;
    [SerializeField]
    GameObject mobileUIObject = null;

    /// <summary>
    /// Base length of each hint step, in seconds before the 0.00001 scaling is applied.
    /// </summary>
    float skillInputTime = 1.0f;

    void Start()
    {
        PlayUIManager.Instance.GamePause(true);
        fingerImgL.gameObject.SetActive(true);
        fingerEffImgL.gameObject.SetActive(true);

        fingerImgR.gameObject.SetActive(false);
        fingerEffImgR.gameObject.SetActive(false);

        skillInput01Obj.SetActive(true);
        skillInput02Obj.SetActive(false);
        skillInput03Obj.SetActive(false);

        // The pop-up sound plays only when a scene object named SoundMgr carries a SoundMgr
        // component; the clip is read from that component but played through SoundMgr.Instance.
        GameObject soundObj = GameObject.Find("SoundMgr");
        SoundMgr sound = null;
        if (soundObj != null)
        {
            sound = soundObj.GetComponent<SoundMgr>();
            if (sound !=  null)
            {
                SoundMgr.Instance.PlayOneShot(sound.popupSound);
            }
        }

        mobileUIObject.SetActive(true);

        StartCoroutine(DrLeeSpeech());
        StartCoroutine(skillInputTuto02());
    }

    IEnumerator DrLeeSpeech()
    {
        // Waits timer × 0.00001 real seconds: the default timer of 0 gives no real delay, and a
        // timer of 100000 gives one second.
        yield return new WaitForSecondsRealtime(timer * 0.00001f);
        this.gameObject.SetActive(false);
        PlayUIManager.Instance.GamePause(false);
        nextTutotialElement.SetActive( true );
    }

    IEnumerator skillInputTuto03()
    {
        // With skillInputTime 1.0 these waits last 0.000007 s and 0.000003 s, so each step moves
        // on after about a frame rather than a visible pause.
        yield return new WaitForSeconds((skillInputTime - 0.3f) * 0.00001f);

        yield return new WaitForSeconds((skillInputTime - 0.7f) * 0.00001f);
        fingerImgL.gameObject.SetActive(true);
        fingerEffImgL.gameObject.SetActive(true);
        // Resetting the rotation tween restarts the finger's press animation each time the finger
        // reappears.
        fingerImgL.GetComponent<TweenRotation>().ResetToBeginning();
        fingerImgR.gameObject.SetActive(false);
        fingerEffImgR.gameObject.SetActive(false);

        skillInput01Obj.SetActive(false);
        skillInput02Obj.SetActive(true);
        skillInput03Obj.SetActive(false);

        yield return new WaitForSeconds((skillInputTime - 0.3f) * 0.00001f);

        yield return new WaitForSeconds((skillInputTime - 0.7f) * 0.00001f);
        fingerImgL.gameObject.SetActive(false);
        fingerEffImgL.gameObject.SetActive(false);
        fingerImgR.gameObject.SetActive(true);
        fingerEffImgR.gameObject.SetActive(true);
        fingerImgR.GetComponent<TweenRotation>().ResetToBeginning();

        skillInput01Obj.SetActive(false);
        skillInput02Obj.SetActive(false);
        skillInput03Obj.SetActive(true);

        yield return new WaitForSeconds(skillInputTime * 0.00001f);

        // FindObjectOfType returns null when no RiderControll is active, and this assignment would
        // then throw.
        FindObjectOfType<RiderControll>().volumSet = 0.4f;
    }

    IEnumerator skillInputTuto02()
    {
        yield return new WaitForSeconds((skillInputTime - 0.3f) * 0.00001f);

        yield return new WaitForSeconds((skillInputTime - 0.7f) * 0.00001f);
        fingerImgL.gameObject.SetActive(true);
        fingerEffImgL.gameObject.SetActive(true);
        fingerImgL.GetComponent<TweenRotation>().ResetToBeginning();
        fingerImgR.gameObject.SetActive(false);
        fingerEffImgR.gameObject.SetActive(false);

        skillInput01Obj.SetActive(false);
        skillInput02Obj.SetActive(true);
        skillInput03Obj.SetActive(false);

        yield return new WaitForSeconds(skillInputTime * 0.00001f);

        FindObjectOfType<RiderControll>().volumSet = 0.4f;
    }
}
