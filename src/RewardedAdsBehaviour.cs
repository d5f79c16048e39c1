using UnityEngine;

/// <summary>
/// Base of the rewarded video wrappers: ShowVideo plays a loaded video, and the outcome of each
/// video is reported here.
/// </summary>
public class RewardedAdsBehaviour : Z.AdsBehaviour {

	protected bool _VideoIsLoaded = false;

	public virtual void ShowVideo() {
		Debug.Log("[RewardedAdsBehaviour] ShowVideo () - video loaded: " + _VideoIsLoaded);
	}

	protected void VideoStartedPlaying() {
		Debug.Log("[RewardedAdsBehaviour] video started playing");
	}

	protected void VideoFinishedPlaying() {
		Debug.Log("[RewardedAdsBehaviour] video finished playing");
	}

	protected void VideoSkipped() {
		Debug.Log("[RewardedAdsBehaviour] video skipped");
	}

	protected void VideoFailedPlaying() {
		Debug.Log("[RewardedAdsBehaviour] video failed playing");
	}
}
