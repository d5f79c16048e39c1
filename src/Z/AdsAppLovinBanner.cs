namespace Z
{
	public class AdsAppLovinBanner : AdsBehaviour {
	}
}
