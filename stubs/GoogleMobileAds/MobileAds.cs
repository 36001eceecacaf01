// Stand-in for Google Mobile Ads (GoogleMobileAds, GoogleMobileAds.Api), written for this project from how the game calls it; not Google's code.
// No ad is fetched or shown. A load reports OnAdLoaded on the next frame of the engine loop (loads are
// asynchronous, and the game attaches its loaded handlers just after calling LoadAd); a loaded ad then
// shows at once and reports that it ran to its end: OnAdOpening, for the rewarded video OnAdRewarded with
// a Reward, then OnAdClosed. A shown ad is used up until the next load. The handlers are plain delegate
// fields, since the game both adds them (+=) and assigns them (=).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds
{
    /// <summary>The hidden object that reports finished loads on the next frame; made again if the engine was reset.</summary>
    internal sealed class AdLoadReporter : MonoBehaviour
    {
        static AdLoadReporter instance;
        readonly List<Action> due = new List<Action>();

        internal static void NextFrame(Action report)
        {
            if (instance == null)
            {
                var go = new GameObject("[GoogleMobileAds]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<AdLoadReporter>();
            }
            instance.due.Add(report);
        }

        void Update()
        {
            Action[] now = due.ToArray();
            due.Clear();
            foreach (Action report in now) report();
        }
    }
}

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    /// <summary>What an ad is asked for with; made through its Builder.</summary>
    public class AdRequest
    {
        AdRequest() { }

        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    /// <summary>What a rewarded video gives once watched to its end.</summary>
    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    /// <summary>The one rewarded video of the app.</summary>
    public class RewardBasedVideoAd
    {
        static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();
        public static RewardBasedVideoAd Instance { get { return instance; } }

        bool loaded;
        public EventHandler<EventArgs> OnAdLoaded;
        public EventHandler<EventArgs> OnAdOpening;
        public EventHandler<Reward> OnAdRewarded;
        public EventHandler<EventArgs> OnAdClosed;

        RewardBasedVideoAd() { }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            AdLoadReporter.NextFrame(() => { loaded = true; OnAdLoaded?.Invoke(this, EventArgs.Empty); });
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "Reward", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A full-screen ad with no reward.</summary>
    public class InterstitialAd
    {
        bool loaded;
        public EventHandler<EventArgs> OnAdLoaded;
        public EventHandler<EventArgs> OnAdOpening;
        public EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            AdLoadReporter.NextFrame(() => { loaded = true; OnAdLoaded?.Invoke(this, EventArgs.Empty); });
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
