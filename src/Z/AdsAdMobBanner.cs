/*
 * Shows a top-left Google Mobile Ads banner. Init builds the view for the platform ad unit, hooks
 * its events and sends the first request. The shouldShow flag records whether the caller last
 * asked to show or to hide, so a load that finishes later shows or hides the banner to match.
 * ShowAd displays a loaded banner at once or sends a new request. isAdReady reports the last load
 * result.
 */
using UnityEngine;

using GoogleMobileAds.Api;

namespace Z
{
	public class AdsAdMobBanner : AdsBehaviour {

		private BannerView bannerView;
		/// <summary>
		/// Set only after Init has built the view and sent the first request; until then ShowAd
		/// does nothing more than record the wish to show.
		/// </summary>
		private bool instantiated = false;
		private bool adLoaded = false;
		public static AdsAdMobBanner _instance = null;
		/// <summary>
		/// Last requested visibility, applied when a load completes.
		/// </summary>
		private bool shouldShow = false;
		public AdsAdMobBanner(string _idAndroid, string _IdIOS, bool _testMode)
		{
			Debug.Log("[AdsAdMobBanner] Constructor with parameters Called ");
			Configure(_idAndroid, _IdIOS, _testMode);
		}
		public override void Configure(string _idAndroid, string _IdIOS, bool _testMode) {
			base.Configure(_idAndroid, _IdIOS, _testMode);
			Debug.Log(string.Format("[AdsAdMobBanner] Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS, _testMode));
		}

		protected override void Init() {
			base.Init ();
			// The iOS id is used as the ad unit on iOS, the Android id elsewhere.
			string adUnitId = PlatformGameId ();

			bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.TopLeft);
			print ("[AdmobBanner]-> InstentiateBanner ()-- ID:"+
				adUnitId);

			bannerView.OnAdLoaded += HandleAdLoaded;
			bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
			bannerView.OnAdOpening += HandleAdOpened;
			bannerView.OnAdClosed += HandleAdClosing;
			bannerView.OnAdClosed += HandleAdClosed;
			bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

			loadBannerReq ();
			instantiated = true;
		}

		public override void LoadAd() {
			base.LoadAd ();
		}

		public override void ShowAd() {
			base.ShowAd ();
			// The wish to show is recorded before the instantiated check, so a banner that loads
			// after Init will still appear.
			shouldShow = true;
			if (instantiated == false) {
				print ("[AdmobBanner]-> show () - error not instansiated");
				return;
			}
			print ("[AdmobBanner]-> show ()");
			if (adLoaded) {
				bannerView.Show ();
			} else {
				print ("[AdmobBanner]-> show () - creating request again");
				// A banner that is not loaded is requested again; HandleAdLoaded shows it because
				// shouldShow is now true.
				loadBannerReq ();	
			}
		}

		public override void HideAd() {
			base.HideAd ();
			print ("[AdmobBanner]-> hide ()");
			shouldShow = false;
			bannerView.Hide ();
		}

		public override bool isAdReady() {
			return adLoaded;
		}

		void loadBannerReq(){
			print ("[AdmobBanner]-> loadBannerReq ()");

			AdRequest request = new AdRequest.Builder ()
				.AddTestDevice (AdRequest.TestDeviceSimulator)       // Simulator.
				.AddTestDevice ("94cb61b271be22fbf398672d30417f37")
				.AddTestDevice ("0319dd8c5ce0e93faa1823cc5a1cd484")
				.AddTestDevice ("A2967348E9C71CEC09722168F6046023")
				.AddTestDevice ("4C7416BBA4ED3228774921C106D6F3CB")
				.AddTestDevice ("94EB31C78FE0629DCC809BEF68EC06DC")
				.AddTestDevice ("b0c23f86cc78e683c2acae3359ab5698")
				.AddTestDevice ("2EC99EEA88EC892A46A687B4FA9DAAE9")
				.Build ();
			// The result arrives through HandleAdLoaded or HandleAdFailedToLoad.
			bannerView.LoadAd (request);
		}

		public void HandleAdLoaded(object sender, System.EventArgs args)
		{
			print ("HandleAdLoaded event received.");
			adLoaded = true;
			if (shouldShow) {
				bannerView.Show ();
			} else {
				// Hiding on load keeps the banner off screen while the caller wants it hidden.
				bannerView.Hide ();
			}
		}

		public void HandleAdFailedToLoad(object sender, System.EventArgs args)
		{
			print ("HandleAdFailedToLoad event received." + args);
			// A failed load only clears the flag; no new request is sent until the next ShowAd.
			adLoaded = false;
		}

		public void HandleAdOpened(object sender, System.EventArgs args)
		{
			print ("HandleAdOpened event received.");
		}

		public void HandleAdClosing(object sender, System.EventArgs args)
		{
			print ("HandleAdClosing event received.");
		}

		public void HandleAdClosed(object sender, System.EventArgs args)
		{
			print ("HandleAdClosed event received.");
		}

		public void HandleAdLeftApplication(object sender, System.EventArgs args)
		{
			print ("HandleAdLeftApplication event received.");
		}

	}
}
