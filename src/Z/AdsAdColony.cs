using UnityEngine;

#if UNITY_ADS
using UnityEngine.Advertisements;
#endif

namespace Z
{
	public class AdsAdColony : AdsBehaviour {
		// Adcolony
		private bool IsAdInitialized = false;
		private bool IsAdAvailable = false;
		private string[] zoneIDs = null;
		protected string m_ZoneId_Android = string.Empty; 
		protected string m_ZoneId_iOS = string.Empty;
		/**
		  * Constructor for internal use.
		  * @param _idAndroid appID for Android.
		  * @param _idIOS appId for iOs.
		  * @param _testMode demo Mode for test or development stage.
		  * @param _zoneIdAndroid zoneID for android.
		  * @param _zoneIdiOS zoneID for ios.
		  */
		public AdsAdColony(string _idAndroid, string _IdIOS, bool _testMode,string _zoneIdAndroid,string _zoneIdiOS)
		{
			Debug.Log("[AdsAdColony] Constructor with parameters Called ");
			Configure(_idAndroid, _IdIOS, _testMode);
			m_ZoneId_Android = _zoneIdAndroid;
			m_ZoneId_iOS = _zoneIdiOS;
		}

		/**
		  * Configure Ads
		  * @param _idAndroid appID for Android.
		  * @param _idIOS appId for iOs.
		  * @param _testMode demo Mode for test or development stage.
		  */
		public override void Configure(string _idAndroid, string _IdIOS, bool _testMode) {
			base.Configure(_idAndroid, _IdIOS, _testMode);
			Debug.Log(string.Format("[AdsAdColony] Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS, _testMode));
		}

		/**
		  * Configure Ads
		  * @param _idAndroid appID for Android.
		  * @param _idIOS appId for iOs.
		  * @param _testMode demo Mode for test or development stage.
		  * @param _zoneIdAndroid zoneID for android.
		  * @param _zoneIdiOS zoneID for ios.
		  */
		public void Configure(string _idAndroid, string _IdIOS, bool _testMode,string _zoneIdAndroid,string _zoneIdiOS) {
			m_ZoneId_Android = _zoneIdAndroid;
			m_ZoneId_iOS = _zoneIdiOS;
			base.Configure(_idAndroid, _IdIOS, _testMode);
			Debug.Log(string.Format("[AdsAdColony] Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS, _testMode));
		}
		/**
		  * Initialize AdColony Ads
		  */
		protected override void Init() {
			base.Init ();
			Debug.Log("[AdsAdColony] Init called");
		}

		/**
		  * Configure Ads
		  */
		public void ConfigureAds()
		{
		}

		/**
		 * Request an Ad
		 */
		public override void LoadAd()
		{
			base.LoadAd ();
		}

		/**
		 * Show Ads
		 */
		public override void ShowAd()
		{
			base.ShowAd ();
		}

		/**
		 * Hide Ads; not all ads can be hidden manually, for example after a video has started
		 */
		public override void HideAd()
		{
			base.HideAd ();
		}

		/**
		  * Info about the availability of an Ad to show
		  */
		public override bool isAdReady() {
			if (!IsAdAvailable) {
				Debug.Log("[AdsAdColony] IsAdAvailable = false");
				LoadAd ();
			}
			return IsAdAvailable;
		}

	}
}
