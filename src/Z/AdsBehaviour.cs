using UnityEngine;

namespace Z
{
	/// <summary>
	/// Base of every ad wrapper: Configure keeps the ids and the test mode, then calls Init.
	/// </summary>
	public class AdsBehaviour : MonoBehaviour {
		protected string m_androidGameId = string.Empty;
		protected string m_iOSGameId = string.Empty;
		protected bool m_enableTestMode = false;

		public virtual void Configure(string _idAndroid, string _IdIOS, bool _testMode) {
			m_androidGameId = _idAndroid;
			m_iOSGameId = _IdIOS;
			m_enableTestMode = _testMode;
			Init ();
		}

		/// <summary>
		/// The id for the platform the game runs on: the iOS id on iOS, the Android id elsewhere.
		/// </summary>
		protected string PlatformGameId() {
			return Application.platform == RuntimePlatform.IPhonePlayer ? m_iOSGameId : m_androidGameId;
		}

		protected virtual void Init() {
			Debug.Log("[AdsBehaviour] Init ()");
		}

		public virtual void LoadAd() {
			Debug.Log("[AdsBehaviour] LoadAd ()");
		}

		public virtual void ShowAd() {
			Debug.Log("[AdsBehaviour] ShowAd ()");
		}

		public virtual void HideAd() {
			Debug.Log("[AdsBehaviour] HideAd ()");
		}

		public virtual bool isAdReady() {
			return false;
		}
	}
}
