// Stands in for the banner-ad plug-in: it prints when the banner is shown or hidden.
using System;

public static class AdvertisementHandler {
	public static void ShowAds() {
		Console.WriteLine("Ads: banner shown");
	}

	public static void HideAds() {
		Console.WriteLine("Ads: banner hidden");
	}
}
