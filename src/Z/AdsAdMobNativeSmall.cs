/*
 * Shows a 280 by 80 native express ad at the top right. Init creates the view for the platform ad
 * unit, hooks its events and sends the first request. The shouldShow flag stores the last show or
 * hide request, so a load that finishes later applies it. ShowAd displays a loaded ad or requests
 * another one. Readiness is left to the base class rather than taken from the load flag.
 */
using UnityEngine;

using GoogleMobileAds.Api;

namespace Z
{
	public class AdsAdMobNativeSmall : AdsBehaviour {

		private NativeExpressAdView _NativeAdExpress;
		private bool instantiated = false;
		/// <summary>
		/// Set on the first successful load and never cleared in this class, so after one load
		/// ShowAd always calls Show directly.
		/// </summary>
		private bool adLoaded = false;
		/// <summary>
		/// Last requested visibility, applied by HandleAdLoaded.
		/// </summary>
		private bool shouldShow = false;
		public static AdsAdMobNativeSmall _instance = null;
		public AdsAdMobNativeSmall(string _idAndroid, string _IdIOS, bool _testMode)
		{
			print ("[AdsAdMobNativeSmall] Constructor with parameters Called ");
			Configure(_idAndroid, _IdIOS, _testMode);
		}
		public override void Configure(string _idAndroid, string _IdIOS, bool _testMode) {
			base.Configure(_idAndroid, _IdIOS, _testMode);
			print (string.Format("[AdsAdMobNativeSmall] Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS, _testMode));
		}

		protected override void Init() {
			base.Init ();
			// The iOS id is used as the ad unit on iOS, the Android id elsewhere.
			string adUnitId = PlatformGameId ();

			_NativeAdExpress = new NativeExpressAdView(adUnitId, new AdSize (280, 80), AdPosition.TopRight);
			print ("[AdsAdMobNativeSmall]-> Instantiate Native Small ()-- ID:"+
				adUnitId);

			_NativeAdExpress.OnAdLoaded += HandleAdLoaded;
			_NativeAdExpress.OnAdFailedToLoad += HandleAdFailedToLoad;
			_NativeAdExpress.OnAdOpening += HandleAdOpened;
			_NativeAdExpress.OnAdClosed += HandleAdClosing;
			_NativeAdExpress.OnAdClosed += HandleAdClosed;
			_NativeAdExpress.OnAdLeavingApplication += HandleAdLeftApplication;

			loadBannerReq ();
			instantiated = true;
		}

		public override void LoadAd() {
			base.LoadAd ();
		}

		public override void ShowAd() {
			base.ShowAd ();
			// Recorded before the instantiated check, so a show asked for before Init takes effect
			// once the first load completes.
			shouldShow = true;
			if (instantiated == false) {
				print ("[AdsAdMobNativeSmall]-> show () - error not instansiated");
				return;
			}
			print ("[AdsAdMobNativeSmall]-> show ()");
			if (adLoaded) {
				_NativeAdExpress.Show ();
			} else {
				print ("[AdsAdMobNativeSmall]-> show () - creating request again");
				// Sends a fresh request; HandleAdLoaded then shows the view because shouldShow is
				// set.
				loadBannerReq ();	
			}
		}

		public override void HideAd() {
			base.HideAd ();
			print ("[AdsAdMobNativeSmall]-> hide ()");
			shouldShow = false;
			_NativeAdExpress.Hide ();
		}

		public override bool isAdReady() {
			// Returns the base class answer, not adLoaded.
			return base.isAdReady();
		}

		void loadBannerReq(){
			print ("[AdsAdMobNativeSmalle]-> loadBannerReq ()");

			// Unlike the banner request, this one adds a color_bg extra and a keyword and does not
			// list the simulator as a test device.
			AdRequest request = new AdRequest.Builder ()
				.AddExtra("color_bg","#00FFFFFF")
				.AddKeyword("unity")
				.AddTestDevice("94cb61b271be22fbf398672d30417f37")
				.AddTestDevice("0319dd8c5ce0e93faa1823cc5a1cd484")
				.AddTestDevice("A2967348E9C71CEC09722168F6046023")
				.AddTestDevice("4C7416BBA4ED3228774921C106D6F3CB")
				.AddTestDevice("94EB31C78FE0629DCC809BEF68EC06DC")
				.AddTestDevice("b0c23f86cc78e683c2acae3359ab5698")
				.AddTestDevice("2EC99EEA88EC892A46A687B4FA9DAAE9")
				.Build ();
			_NativeAdExpress.LoadAd (request);
		}

		public void HandleAdLoaded(object sender, System.EventArgs args)
		{
			print ("[AdsAdMobNativeSmall]-> HandleAdLoaded event received.");
			adLoaded = true;
			if (shouldShow) {
				_NativeAdExpress.Show ();
			} else {
				// Keeps a loaded view off screen while the caller wants it hidden.
				_NativeAdExpress.Hide ();
			}
		}

		public void HandleAdFailedToLoad(object sender, System.EventArgs args)
		{
			// Only logs: adLoaded keeps its value and no new request is sent.
			print ("[AdsAdMobNativeSmall]-> HandleAdFailedToLoad event received." + args);

		}

		public void HandleAdOpened(object sender, System.EventArgs args)
		{
			print ("[AdsAdMobNativeSmall]-> HandleAdOpened event received.");
		}

		public void HandleAdClosing(object sender, System.EventArgs args)
		{
			print ("[AdsAdMobNativeSmall]-> HandleAdClosing event received.");

		}

		public void HandleAdClosed(object sender, System.EventArgs args)
		{
			print ("[AdsAdMobNativeSmall]-> HandleAdClosed event received.");

		}

		public void HandleAdLeftApplication(object sender, System.EventArgs args)
		{
			print ("[AdsAdMobNativeSmall]-> HandleAdLeftApplication event received.");
		}
	}
}
