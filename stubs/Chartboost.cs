// Stand-in for the Chartboost ad network's Unity SDK (ChartboostSDK), which no registry here serves:
// it keeps a cache per location, fills it when asked unless a test's own call sets noAd, and records
// each show in Host.ads.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation MainMenu = new CBLocation("Main Menu");
		public static readonly CBLocation GameLoopEnd = new CBLocation("Game Loop End");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		internal static readonly HashSet<CBLocation> cache = new HashSet<CBLocation>();
		/// <summary>Set by a test: the network has no ad to give.</summary>
		public static bool noAd;

		public static bool hasInterstitial(CBLocation location)
		{
			return cache.Contains(location);
		}

		public static void cacheInterstitial(CBLocation location)
		{
			if (!noAd) cache.Add(location);
		}

		/// <summary>Shows the cached ad, which is then used up.</summary>
		public static void showInterstitial(CBLocation location)
		{
			if (cache.Remove(location)) Host.ads.Add("Chartboost " + location);
		}
	}
}
