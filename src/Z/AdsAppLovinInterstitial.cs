namespace Z
{
	public class AdsAppLovinInterstitial : AdsBehaviour {
	}
}
