// Stands in for the interstitial-ad plug-in: it prints each start and each ad it is asked to show.
using System;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options) {
		Console.WriteLine("Ads: started for publisher " + publisherId);
	}
}

public static class HZInterstitialAd {
	public static void show(string tag) {
		Console.WriteLine("Ads: interstitial shown (" + tag + ")");
	}
}
