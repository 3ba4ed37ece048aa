// Stand-ins for outside code the game imports: cakeslice's outline renderer, the Blur image effect,
// Google Mobile Ads, Unity Ads' ShowResult and Unity Analytics. Each behaviour's enabled is the effect.
using UnityEngine;

namespace cakeslice
{
	public class Outline : MonoBehaviour { }
	public class OutlineEffect : MonoBehaviour { }
}

namespace UnityStandardAssets.ImageEffects
{
	public class Blur : MonoBehaviour { }
}

namespace GoogleMobileAds.Api
{
	public class BannerView { }
	public class InterstitialAd { }
	public class AdRequest { }
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName) { Debug.Log("Analytics: " + customEventName); }
	}
}
