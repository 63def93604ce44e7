// Stand-in for the Heyzap ads SDK, not the SDK: it fetches and shows no ad, it prints what it was asked.
using System;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;

	public static void start (string publisherId, int options) {
		Console.WriteLine ("ads: start " + publisherId);
	}
}

public static class HZInterstitialAd {
	public static void show (string tag) {
		Console.WriteLine ("ads: interstitial " + tag);
	}
}

public static class HZBannerAd {
	public const string POSITION_BOTTOM = "bottom";

	public static void show (string position) {
		Console.WriteLine ("ads: banner " + position);
	}
}
