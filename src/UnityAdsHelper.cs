/*
 * Holds a single persistent ad manager that serves Unity Ads and Google Mobile Ads. Instance
 * creates the "ADManager" object on first access. Start then keeps the object across scene loads
 * and requests one rewarded and one interstitial Google ad. Each Show method plays an ad only when
 * its SDK reports one ready or loaded, and otherwise does nothing.
 */
using System;

using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class UnityAdsHelper : MonoBehaviour
{
    static UnityAdsHelper instance;

    public static UnityAdsHelper Instance
    {
        get {
			// Lazy creation; the new component's Start runs later, so the Google ad fields stay
			// null until then.
			if (instance == null)
			{
				instance = new GameObject("ADManager").AddComponent<UnityAdsHelper>();
			}
			return instance;
		}
    }

	RewardBasedVideoAd rewardBasedVideo;
	InterstitialAd interstitialAD;

	private const string unity_android_game_id = "UNITY_ANDROID_GAME_ID";
	private const string unity_ios_game_id = "UNITY_IOS_GAME_ID";
	private const string unity_NoReward_video_id = "video";
	private const string unity_Rewarded_video_id = "rewardedVideo";

	private const string googleADMom_ID = "ADMOB_APP_ID";
	private const string googleAD_Reward_ID = "ADMOB_REWARD_UNIT_ID";
	private const string googleAD_NoReward_ID = "ADMOB_INTERSTITIAL_UNIT_ID";

	void Start()
	{
		DontDestroyOnLoad(gameObject);
		Init_UnityAD();
		Init_GoogleAD();
	}

	void Init_UnityAD()
	{
		Advertisement.Initialize(unity_android_game_id);
	}

	public void Progress_ShowRewardedAd(ShowOptions options)
	{
		// The shown-ad statistic is counted only when an ad was ready and Show was called.
		if(Advertisement.IsReady(unity_Rewarded_video_id))
		{
			Advertisement.Show(unity_Rewarded_video_id, options);
			ItemDB.Get_CharacterDB().Add_StatisticsValue(E_STATISTICS_KEY.KEY_SHOW_AD, 1);
		}
	}

	public void Progress_ShowNoneRewardAd()
	{
		if(Advertisement.IsReady(unity_NoReward_video_id))
		{
			Advertisement.Show(unity_NoReward_video_id);
			ItemDB.Get_CharacterDB().Add_StatisticsValue(E_STATISTICS_KEY.KEY_SHOW_AD, 1);
		}
	}

	void Init_GoogleAD()
	{
		Init_GoogleRewardAD();
		Init_GoogleNoneRewardAD();
	}
	
	void Init_GoogleNoneRewardAD()
	{
		string adUnitId = "ca-app-pub-3940256099942544/1033173712";
		
		interstitialAD = new InterstitialAd(adUnitId);
		
		AdRequest request = new AdRequest.Builder().Build();
		// Each Google ad is requested once, from Start only.
		interstitialAD.LoadAd(request);
		
		interstitialAD.OnAdLoaded += InterstitialAD_OnAdLoaded;
	}

	void Init_GoogleRewardAD()
	{
		string adUnitId = "ca-app-pub-3940256099942544/5224354917";

		AdRequest request = new AdRequest.Builder().Build();

		// The SDK is initialised with the app ID before the rewarded instance is fetched and
		// loaded.
		MobileAds.Initialize(googleADMom_ID);
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		rewardBasedVideo.LoadAd(request, adUnitId);

		rewardBasedVideo.OnAdLoaded += RewardBasedVideo_OnAdLoaded;
	}

	public void Progress_ShowGoogleRewardAD(EventHandler<Reward> reward)
	{
		// This assignment replaces any handler from an earlier call, and it is set even when no ad
		// is loaded and nothing is shown.
		rewardBasedVideo.OnAdRewarded = reward;
		if(rewardBasedVideo.IsLoaded())
		{
			rewardBasedVideo.Show();
		}
	}

	void RewardBasedVideo_OnAdLoaded(object sender, EventArgs e)
	{
		Debug.Log("Reward AD Load");
	}

	public void Progress_ShowGoogleNoRewardAD()
	{
		// Like the reward handler, this replaces any earlier close handler whether or not an ad is
		// shown.
		interstitialAD.OnAdClosed = InterstitialAD_OnAdClosed;
		if(interstitialAD.IsLoaded())
		{
			interstitialAD.Show();
		}
	}

	void InterstitialAD_OnAdClosed(object sender, EventArgs e)
	{
		Debug.Log("None Reward Close");
	}

	void InterstitialAD_OnAdLoaded(object sender, EventArgs e)
	{
		Debug.Log("None Reward AD Load");
	}
}
