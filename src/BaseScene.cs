/*
 * Base class for scene controllers. It holds a screen-lock flag and fade timings, fades a
 * full-screen texture with alpha tweens, and declares empty virtual hooks for scene changes and
 * PS4 pad input that subclasses override. FadeOut can chain into a named method once the fade
 * ends.
 */
using UnityEngine;

public class BaseScene : MonoBehaviour, PSKeyBase
{
	public UITexture fadeTex;
	
	[HideInInspector]
	public bool		bScreenLock; //화면전환 결과나올 때까지 막기
    [HideInInspector]
	public float	fadeInDuration = 0.2f;
	[HideInInspector]
	public float	fadeOutDuration = 0.2f;
	[HideInInspector]
	public float	showDuration = 0.1f;

	/// <summary>
	/// Write-only; the flag is read back through Check_ScreenLock.
	/// </summary>
	public bool ScreenLock
	{
		set { bScreenLock = value; }		
	}

	public bool Check_ScreenLock()
	{
		return bScreenLock;
	}

    public virtual void ChangeScene()
    {
    }

    public void FadeIn(float fDuration)
    {
		if(fadeTex)
        {
            fadeTex.gameObject.SetActive(true);
            fadeTex.alpha = 1.0f;
			TweenAlpha.Begin(fadeTex.gameObject, fDuration, 0.0f);
        }
    }
	
	/// <summary>
	/// Tweens alpha from 0.1 up to opaque. After fDuration, Invoke calls strNextFunc by name, so it
	/// must name a method on this component. Without fadeTex nothing happens and the next method is
	/// never called.
	/// </summary>
	protected void FadeOut(float fDuration, string strNextFunc = null)
    {
		if(fadeTex)
        {
			fadeTex.gameObject.SetActive(true);
			fadeTex.alpha = 0.1f;
            TweenAlpha.Begin(fadeTex.gameObject, fDuration, 1.0f);

            if(strNextFunc != null)
            {
                Invoke(strNextFunc, fDuration);
            }
        }
    }

	virtual public void Progress_EventStart(PSKEY_LIST eKey)
	{
	}

	virtual public void PS4UDRL(PSKEY_LIST eKey) {}
    virtual public void PS4R1() { }
    virtual public void PS4L1() { }
    virtual public void PS4R2() { }
    virtual public void PS4L2() { }
    virtual public void PS4O() { }
    virtual public void PS4X() { }
    virtual public void PS4Square() { }
    virtual public void PS4Triangle() { }
}
