/*
 * Runs a 3-2-1-GO countdown on a label, replaying its alpha and scale tweens and a sound on each
 * step. It then tells PlayUIManager to start racing and disables itself.
 */
using UnityEngine;
using System.Collections;

public class TraffocCountMgr : MonoBehaviour 
{
	[SerializeField]
	private UILabel countdownLabel;

	public void Progress_CountDownStart()
	{
		StartCoroutine(Progress_TrafficCountDown());
	}

	IEnumerator Progress_TrafficCountDown()
	{
		Refresh_CountDown("3");
		SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.countDownConting);
		yield return new WaitForSeconds(0.8f);
		
		Refresh_CountDown("2");
		SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.countDownConting);
		yield return new WaitForSeconds(0.8f);
		
		Refresh_CountDown("1");
		SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.countDownConting);
		yield return new WaitForSeconds(0.8f);

		// Shortening both tweens to 0.1 seconds makes "GO!" appear almost at once.
		countdownLabel.GetComponent<TweenAlpha>().duration = 0.1f;
		countdownLabel.GetComponent<TweenScale>().duration = 0.1f;
		
		Refresh_CountDown("GO!");
		SoundMgr.Instance.PlayOneShot(SoundMgr.Instance.countDownGo);
		
		// Racing starts at GO, 2.4 seconds after the countdown began, and the object hides 0.3
		// seconds later.
		GoRacing();
		
		//시작시 연출을 위한 시간
		yield return new WaitForSeconds(0.3f);
		
		this.gameObject.SetActive(false);
	}

	private void Refresh_CountDown(string text)
	{
		countdownLabel.text = text;

		// Resetting before enabling replays each tween from its start on every step.
		countdownLabel.GetComponent<TweenAlpha>().ResetToBeginning();
		countdownLabel.GetComponent<TweenScale>().ResetToBeginning();

		countdownLabel.GetComponent<TweenAlpha>().enabled = true;
		countdownLabel.GetComponent<TweenScale>().enabled = true;
	}
	
	public void GoRacing()
	{
		Debug.Log ("StartRacing");

		PlayUIManager.Instance.EndTrafficGameGo();
	}
}
