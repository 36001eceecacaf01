/*
 * Hides the finger sprite and touch effect on start. Its two coroutines only wait, for timer
 * seconds and then for timer minus 0.5 plus 0.8 seconds, and change no state.
 */
using UnityEngine;
using System.Collections;

public class SelectSceneTutorial : MonoBehaviour
{
    public float timer = 0.0f;
    [SerializeField]
    UISprite fingerSprite = null;
    [SerializeField]
    UISprite fingerTouchEff = null;

    void Start()
    {
        fingerSprite.gameObject.SetActive(false);
        fingerTouchEff.gameObject.SetActive(false);
        StartCoroutine(TutorialWait());
        StartCoroutine(FingerEff());
    }

    IEnumerator TutorialWait()
    {
        yield return new WaitForSeconds(this.timer);
    }

    IEnumerator FingerEff()
    {
        yield return new WaitForSeconds(this.timer - 0.5f);

        yield return new WaitForSeconds(0.8f);
    }
}
