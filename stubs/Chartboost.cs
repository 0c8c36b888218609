// Stand-in for the Chartboost ad plug-in: no ad loads; only a test may set cached. Back closes a shown ad.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static CBLocation Default = new CBLocation();
	}

	public enum CBImpressionError { NoAdFound }

	public class Chartboost
	{
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static bool cached, open;
		public static int cacheRequests;

		public static bool hasInterstitial(CBLocation location) { return cached; }

		public static void cacheInterstitial(CBLocation location)
		{
			cacheRequests++;
			didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
		}

		public static void showInterstitial(CBLocation location)
		{
			open = cached;
			cached = false;
		}
	}

	public class CBExternal
	{
		public static bool hasInterstitial(CBLocation location) { return Chartboost.cached; }

		public static bool onBackPressed()
		{
			bool was_open = Chartboost.open;
			Chartboost.open = false;
			return was_open;
		}
	}
}
