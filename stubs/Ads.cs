// Stand-ins for the Unity Ads, Chartboost and AdMob plug-ins.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements {
	/// <summary>
	/// Ready at once after Initialize here, whereas real Unity Ads loads ads in the background
	/// first.
	/// </summary>
	public static class Advertisement {
		static bool ready;
		public static void Initialize(string gameId, bool testMode) { ready = true; Console.WriteLine("Unity Ads initialized: " + gameId); }
		public static bool IsReady() => ready;
		public static void Show() => Console.WriteLine("Unity Ads video ad shown");
	}
}

namespace ChartboostSDK {
	public enum CBLocation { MainMenu }

	public static class Chartboost {
		public static void cacheInterstitial(CBLocation location) => Console.WriteLine("Chartboost interstitial cached: " + location);
		public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost interstitial shown: " + location);
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public void ShowInterstitial() => Console.WriteLine("AdMob interstitial shown");
}
