/*
 * Drives a Google Mobile Ads rewarded video. Init takes the shared rewarded video instance, hooks
 * its events and starts the first load. The load, open, close and leave events update the
 * inherited _VideoIsLoaded flag and report start, finish, failure or skip through the base class.
 * ShowVideo plays only once a load has finished. Each close clears the flag and requests the next
 * video, so the cycle repeats without outside calls.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdAdMobRewarded : RewardedAdsBehaviour {

	/// <summary>
	/// Reference to the SDK's single rewarded video object, taken in Init; it is null until then.
	/// </summary>
	RewardBasedVideoAd _RewardBasedVideoAd;

	public AdAdMobRewarded(string _idAndroid, string _IdIOS, bool _testMode)
	{
		Debug.Log("[AdAdMobRewarded] Constructor with parameters Called ");
		Configure(_idAndroid, _IdIOS, _testMode);
	}

	public override void Configure(string _idAndroid, string _IdIOS, bool _testMode) {
		base.Configure(_idAndroid, _IdIOS, _testMode);
		Debug.Log(string.Format("[AdAdMobRewarded] Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS, _testMode));
	}
	protected override void Init() {
		_RewardBasedVideoAd = RewardBasedVideoAd.Instance;
		// Handlers are attached once here, as each closed video asks for a new one.
		_RewardBasedVideoAd.OnAdLoaded += HandleAdLoaded;
		_RewardBasedVideoAd.OnAdFailedToLoad+= HandleAdFailedToLoad;
		_RewardBasedVideoAd.OnAdOpening += HandleAdOpened;
		_RewardBasedVideoAd.OnAdClosed += HandleAdClosing;
		// Both close handlers run in subscription order, so VideoFinishedPlaying is reported
		// before the flag is cleared and a new request starts.
		_RewardBasedVideoAd.OnAdClosed += HandleAdClosed;
		_RewardBasedVideoAd.OnAdLeavingApplication += HandleAdLeftApplication;
		requestVideoInterstitial ();
		base.Init ();
	}
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}


	void requestVideoInterstitial()
	{
		// The iOS id is used as the ad unit on iOS, the Android id elsewhere.
		string adUnitId = PlatformGameId ();
		Debug.Log ("[AdAdMobRewarded]-> requestVideoInterstitial ()-ID:"+
			adUnitId);

		// The request marks the simulator and the listed devices as test devices and adds a
		// keyword; it is rebuilt on every call.
		AdRequest request = new AdRequest.Builder ()
			.AddTestDevice (AdRequest.TestDeviceSimulator)       // Simulator.
			.AddTestDevice (AdRequest.TestDeviceSimulator)       // Simulator.
			.AddKeyword ("unity")
			.AddTestDevice ("94cb61b271be22fbf398672d30417f37")
			.AddTestDevice ("0319dd8c5ce0e93faa1823cc5a1cd484")
			.AddTestDevice ("A2967348E9C71CEC09722168F6046023")
			.AddTestDevice ("4C7416BBA4ED3228774921C106D6F3CB")
			.AddTestDevice ("94EB31C78FE0629DCC809BEF68EC06DC")
			.AddTestDevice ("b0c23f86cc78e683c2acae3359ab5698")
			.AddKeyword ("unity").Build ();
	
		// Loading is asynchronous; the result arrives through HandleAdLoaded or
		// HandleAdFailedToLoad.
		_RewardBasedVideoAd.LoadAd (request, adUnitId);


	}


	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		Debug.Log("[AdmobRewardedIntertstitial]->HandleAdLoaded event received.");
		_VideoIsLoaded = true;
	}

	public void HandleAdFailedToLoad(object sender, System.EventArgs args)
	{
		Debug.Log("[AdmobRewardedIntertstitial]->HandleAdFailedToLoad event received.");
		// A failed load is reported to the base as a failed play.
		VideoFailedPlaying ();
		_VideoIsLoaded = false;
	}

	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		Debug.Log("[AdmobRewardedIntertstitial]->HandleAdOpened event received.");
		VideoStartedPlaying ();
	}

	public void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("[AdmobRewardedIntertstitial]->HandleAdClosing event received.");
		VideoFinishedPlaying ();
	}

	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		Debug.Log("[AdmobRewardedIntertstitial]->HandleAdClosed event received.");
		_VideoIsLoaded = false;
		requestVideoInterstitial ();
	}
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		Debug.Log("[AdmobRewardedIntertstitial]->HandleAdLeftApplication event received.");
		// Leaving the app through the ad counts as a skip; the flag is cleared and no new video is
		// requested.
		VideoSkipped ();
		_VideoIsLoaded = false;
	}

	#region show
	public override void ShowVideo() {
		Debug.LogError ("Showing Unity Rewarded Video?:" + _VideoIsLoaded.ToString ());
		// With no video loaded the call does nothing: no request is sent and no failure is
		// reported.
		if (_VideoIsLoaded) {
			_RewardBasedVideoAd.Show ();

		}
	}
	#endregion
}
