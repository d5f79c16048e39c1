using UnityEngine;
using GoogleMobileAds.Api;

namespace Z
{
	/// <summary>
	/// Creates a new interstitial after each close, as one is used only once, and only shows it
	/// when it is fully loaded.
	/// </summary>
	public class AdsAdMobInterstitial : AdsBehaviour {
		InterstitialAd interstitial;

		private bool instantiated = false;
		private bool isLoaded = false;
		private bool isLoadingInProgress = false;

		public AdsAdMobInterstitial(string _idAndroid, string _IdIOS, bool _testMode)
		{
			Debug.Log("[AdsAdMobInterstitial] Constructor with parameters Called ");
			Configure(_idAndroid, _IdIOS, _testMode);
		}

		public override void Configure(string _idAndroid, string _IdIOS, bool _testMode) {
			base.Configure(_idAndroid, _IdIOS, _testMode);
			Debug.Log(string.Format("[AdsAdMobInterstitial] Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS, _testMode));
		}

		protected override void Init() {
			
			base.Init ();
			// The iOS id is used as the ad unit on iOS, the Android id elsewhere.
			string adUnitId = PlatformGameId ();

			Debug.Log("[AdsAdMobInterstitial]-> instantiateInterstitital ()-ID:"+ adUnitId);
			interstitial = new InterstitialAd(adUnitId);
			instantiated = true;
			// Called when an ad request has successfully loaded.
			interstitial.OnAdLoaded += HandleAdLoaded;
			// Called when an ad request failed to load.
			interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
			// Called when an ad is shown.
			interstitial.OnAdOpening += HandleAdOpened;
			// Called when the ad is closed.
			interstitial.OnAdClosed += HandleAdClosing;

			// Both closing and closed handlers listen to OnAdClosed; HandleAdClosing is the one
			// that asks for the next ad.
			interstitial.OnAdClosed += HandleAdClosed;
			// Called when the ad click caused the user to leave the application.
			interstitial.OnAdLeavingApplication += HandleAdLeftApplication;
			requestInterstitial ();
		}

		public void requestInterstitial() {
			// Returns early if an ad is already loaded, so one request never replaces another
			// unseen one.
			if (isLoaded) {
				return;
			}
			if (instantiated == false) {
				Debug.Log("[AdsAdMobInterstitial]-> requestInterstitial () - error not instansiated");
				return;
			}
			Debug.Log("[AdsAdMobInterstitial]-> requestInterstitial ()");

			AdRequest request = new AdRequest.Builder()
				.AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
				.AddTestDevice("9447fcd54cca82815eac4bd52cb1e068")
				.AddTestDevice("0357a62210c240d1cfa598e2e5eac37d")
				.AddTestDevice("A21648848CC23F7F6A2213E7CF4FACA9")
				.AddTestDevice("4CA0C0DC800E10F0DFE9272D83B9E063")
				.AddTestDevice("94CBC8A1D54E270E0A0E8A510F207181")
				.AddTestDevice("b0f0b09db968e04bf98ae57c16537bca")
				.AddTestDevice("2E369867375BE04A0A58835989B6C536")
				.Build();

			interstitial.LoadAd(request);
			// Cleared only by the loaded or failed handlers, which ShowAd relies on.
			isLoadingInProgress = true;
		}

		public override void LoadAd() {
			base.LoadAd ();
			if (interstitial != null) {
				requestInterstitial ();
			}
		}

		public override void ShowAd() {
			base.ShowAd ();

			// Uses a non-short-circuit &, but both sides are plain bools, so the result is the
			// same as &&.
			if (isLoaded & !isLoadingInProgress) {
				interstitial.Show ();
			} else {

				// A call to ShowAd while not ready only starts a load; the ad is not shown when it
				// arrives.
				requestInterstitial ();
			}
		}

		public override void HideAd() {
			base.HideAd ();
		}
		public override bool isAdReady() {
			return isLoaded;
		}

		public void HandleAdLoaded(object sender, System.EventArgs args)
		{
			Debug.Log("[AdsAdMobInterstitial]->HandleAdLoaded event received.");
			isLoaded = true;
			isLoadingInProgress = false;
		}

		public void HandleAdFailedToLoad(object sender, System.EventArgs args)
		{
			Debug.Log("[AdsAdMobInterstitial]->HandleAdFailedToLoad event received.");
			isLoaded = false;
			isLoadingInProgress = false;
		}

		public void HandleAdOpened(object sender, System.EventArgs args)
		{
			Debug.Log("[AdsAdMobInterstitial]->HandleAdOpened event received.");
		}

		public void HandleAdClosing(object sender, System.EventArgs args)
		{
			Debug.Log("[AdsAdMobInterstitial]->HandleAdClosing event received.");
			isLoaded = false;
			// The flag is cleared first, otherwise requestInterstitial would return without asking
			// for a new ad.
			interstitial.Destroy ();
			Init ();
		}

		public void HandleAdClosed(object sender, System.EventArgs args)
		{
			Debug.Log("[AdsAdMobInterstitial]->HandleAdClosed event received.");
			isLoaded = false;
		}

		public void HandleAdLeftApplication(object sender, System.EventArgs args)
		{
			Debug.Log("[AdsAdMobInterstitial]->HandleAdLeftApplication event received.");
			isLoaded = false;
		}
	}
}
