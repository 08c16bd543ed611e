// Stand-ins for the ad SDKs that timeronscreen calls: AdMob, Heyzap, Unity Ads and StartApp. There is no ad
// network here: nothing is ready until a test sets it, and each show prints one line naming the network.
using System;

namespace admob {
	public class AdSize { public static readonly AdSize LeftBanner = new (); }
	public static class AdPosition { public const int BOTTOM_LEFT = 0; }
	public class Admob {
		static readonly Admob instance = new ();
		public static bool interstitialReady;
		public static Admob Instance () => instance;
		public void showBannerRelative (AdSize size, int position, int marginY, string name) => Console.WriteLine ("AdMob: banner " + name);
		public bool isInterstitialReady () => interstitialReady;
		public void showInterstitial () => Console.WriteLine ("AdMob: interstitial");
		public void loadInterstitial () { }
	}
}

namespace Heyzap {
	public static class HZInterstitialAd {
		public static bool available;
		public static bool IsAvailable () => available;
		public static void fetch () { }
		public static void show () => Console.WriteLine ("Heyzap: interstitial");
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool ready;
		public static bool IsReady () => ready;
		public static void Show () => Console.WriteLine ("Unity Ads: video");
	}
}

namespace StartApp {
	public static class StartAppWrapper {
		public static void loadAd () { }
		public static void showAd () => Console.WriteLine ("StartApp: interstitial");
	}
}
