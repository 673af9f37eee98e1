// Stand-ins for the two ad services, Google Mobile Ads (GoogleMobileAds.Api) and StartApp: no ad
// network is here, nothing is fetched or paid. Loading makes an ad ready and showing uses it up.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		bool loaded;
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		public void LoadAd(AdRequest request) => loaded = true;
		public void Show() { if (loaded) Console.WriteLine("(ad) banner shown"); }
	}

	public class InterstitialAd
	{
		/// <summary>
		/// Stand-in only: how many interstitials have been shown.
		/// </summary>
		public static int timesShown;
		bool loaded;
		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			timesShown++;
			Console.WriteLine("(ad) interstitial shown");
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		/// <summary>
		/// Stand-in only: how many ads have been shown.
		/// </summary>
		public static int timesShown;
		static bool loaded;
		public static void init() { }
		public static void loadAd() => loaded = true;

		public static void showAd()
		{
			if (!loaded)
				return;
			loaded = false;
			timesShown++;
			Console.WriteLine("(ad) StartApp ad shown");
		}
	}
}
