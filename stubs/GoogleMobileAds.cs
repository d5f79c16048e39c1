// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): only what src/ calls. It prints what the service would load and show, and posts its callbacks to the engine's frame loop.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            public Builder AddTestDevice(string deviceId) => this;
            public Builder AddKeyword(string keyword) => this;
            public Builder AddExtra(string key, string value) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public override string ToString() => width + "x" + height;
    }

    public enum AdPosition { TopLeft, TopRight }

    /// <summary>What every ad here shares: the events that src/ subscribes to, and a load that answers on a later frame.</summary>
    public abstract class Ad
    {
#pragma warning disable CS0067 // the player never leaves the app here
        public event EventHandler<EventArgs> OnAdLoaded, OnAdFailedToLoad, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
#pragma warning restore CS0067
        protected string adUnitId;
        protected bool shown;
        bool loaded;

        protected void Load(string id)
        {
            adUnitId = id;
            Engine.Post(() =>
            {
                loaded = !string.IsNullOrEmpty(adUnitId);
                Debug.Log("[GoogleMobileAds] " + this + (loaded ? " loaded" : " failed to load: no ad unit id"));
                (loaded ? OnAdLoaded : OnAdFailedToLoad)?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>A full-screen ad: shown once per load, then opened and closed by the player.</summary>
        public virtual void Show()
        {
            if (!loaded)
            {
                Debug.Log("[GoogleMobileAds] " + this + " not loaded: nothing shown");
                return;
            }
            loaded = false;
            shown = true;
            Debug.Log("[GoogleMobileAds] " + this + " shown");
            Engine.Post(() => OnAdOpening?.Invoke(this, EventArgs.Empty));
            Engine.Post(() =>
            {
                Debug.Log("[GoogleMobileAds] " + this + " closed by the player");
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            });
        }

        public override string ToString() => GetType().Name + " '" + adUnitId + "'";
    }

    /// <summary>An ad that stays on screen at a place until hidden.</summary>
    public abstract class AdView : Ad
    {
        readonly AdSize size;
        readonly AdPosition position;

        protected AdView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Load(adUnitId);
        public override void Show() => Debug.Log("[GoogleMobileAds] " + this + " shown");
        public void Hide() => Debug.Log("[GoogleMobileAds] " + this + " hidden");
        public override string ToString() => base.ToString() + " " + size + " " + position;
    }

    public class BannerView : AdView
    {
        public BannerView(string adUnitId, AdSize size, AdPosition position) : base(adUnitId, size, position) { }
    }

    public class NativeExpressAdView : AdView
    {
        public NativeExpressAdView(string adUnitId, AdSize size, AdPosition position) : base(adUnitId, size, position) { }
    }

    /// <summary>Used once: after it has been shown it loads nothing more, and a new one is needed.</summary>
    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            if (shown) Debug.Log("[GoogleMobileAds] " + this + " was shown already: it loads nothing more");
            else Load(adUnitId);
        }

        public void Destroy() => Debug.Log("[GoogleMobileAds] " + this + " destroyed");
    }

    public class RewardBasedVideoAd : Ad
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        public void LoadAd(AdRequest request, string adUnitId) => Load(adUnitId);
    }
}
