/*
 * Fades a UISprite from transparent to opaque white over about one second each time the object is
 * enabled, and sets it back to transparent before hiding the object.
 */
using UnityEngine;

public class BoostEffectAlpha : MonoBehaviour
{
    public UISprite boosterEffect;

    [SerializeField]
    private float lerp;

    private void Start()
    {
        lerp = 0;       
        Update_SpriteRenderAlpha(0);
    }

    private void OnEnable()
    {
        // Resetting here restarts the fade on every re-enable.
        lerp = 0;       
    }

    private void Update()
    {
        // Elapsed seconds become the alpha, capped at 1; after 0.5 seconds the alpha is 0.5.
        lerp += Time.deltaTime;

        if (lerp >= 1f)
        {
            lerp = 1f;
        }

        Update_SpriteRenderAlpha(lerp);
    }

    private void Update_SpriteRenderAlpha(float value)
    {
        boosterEffect.color = new Color(1f,1f,1f,value);
    }

    public void SetActive(bool check)
    {
        if (check)
        {
            this.gameObject.SetActive(true);
        }
        else
        {
            Update_SpriteRenderAlpha(0);
            this.gameObject.SetActive(false);
        }
    }
}
