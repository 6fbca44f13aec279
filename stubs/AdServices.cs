// Stand-ins for the ad services the game asks for ads: nothing is shown; each request prints one line.
using System;
using UnityEngine;

/// <summary>
/// Interstitial ads and the more-apps page.
/// </summary>
public class AdsInappManager : MonoBehaviour
{
	public void showInterstitialAd()
	{
		Console.WriteLine("Ad requested: interstitial");
	}

	public void showMoreApps()
	{
		Console.WriteLine("Ad requested: more apps page");
	}
}

/// <summary>
/// Cross-promotion of other games.
/// </summary>
public class CrossPromotion : MonoBehaviour
{
	public void showCPInterstatial()
	{
		Console.WriteLine("Ad requested: cross-promotion interstitial");
	}
}
