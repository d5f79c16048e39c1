/*
 * Starts the AppLovin SDK in Init and keeps an interstitial preloaded by requesting a new one
 * after each hidden-interstitial event. Banner and interstitial objects can be attached through
 * ConfigureListener.
 */
using UnityEngine;

namespace Z
{

	/**
	 * AppLovin Ads
	 */
	public class AdsAppLovin : AdsBehaviour {

        AdsAppLovinBanner _banner;
        AdsAppLovinInterstitial _interstitial;

        public AdsAppLovin()
        {

        }
		public override void Configure(string _idAndroid, string _IdIOS, bool _testMode) {
			base.Configure(_idAndroid, _IdIOS, _testMode);
			Debug.Log(string.Format("[AdsAppLovinInterstitial] Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS, _testMode));
		}

		public void ConfigureListener(AdsAppLovinBanner m_banner = null, AdsAppLovinInterstitial m_interstitial = null)
		{
			SetBannerListener (m_banner);
			SetInterstitialListener (m_interstitial);
		}

		protected override void Init() {
			base.Init ();
			print ("[AdAppLovin] Init ()");
			// The Android id is used as the SDK key on every platform.
			AppLovin.SetSdkKey (m_androidGameId);

			AppLovin.InitializeSdk ();
			AppLovin.PreloadInterstitial (null);
			AppLovin.SetTestAdsEnabled (m_enableTestMode.ToString());
			// SDK events are addressed to the game object with this name and arrive as strings in
			// onAppLovinEventReceived.
			AppLovin.SetUnityAdListener (this.gameObject.name);
		}

		// Set Listener Banner
		 void SetBannerListener(AdsAppLovinBanner m_object)
		{
			// A null argument keeps any listener that was set earlier.
			if(m_object!=null)
			_banner = m_object;
		}
		// Set Listener Interstitial
		void SetInterstitialListener(AdsAppLovinInterstitial m_object)
		{
			if(m_object!=null)
			_interstitial = m_object;
		}
			
		void onAppLovinEventReceived(string ev)
		{
			// The checks run in order, and only the hidden event triggers an action; the other
			// matches are ignored.
			if (ev.Contains ("DISPLAYEDINTER")) {
			}
			else if (ev.Contains ("HIDDENINTER")) { //Always preload the next interstitial ad.
				AppLovin.PreloadInterstitial (null);
			
			}else
			if (ev.Contains ("LOADEDINTER")) {
			}else
			if (ev.Equals("LOADINTERFAILED")) {
			}
		}




	}
}
