// Stand-ins for the AdColony SDK's own types that its interfaces name: empty, since nothing here calls them.
namespace AdColony
{
	/// <summary>
	/// Options for the whole app.
	/// </summary>
	public class AppOptions
	{
	}

	/// <summary>
	/// Options for one ad request.
	/// </summary>
	public class AdOptions
	{
	}

	/// <summary>
	/// An ad zone.
	/// </summary>
	public class Zone
	{
	}

	/// <summary>
	/// A loaded interstitial ad.
	/// </summary>
	public class InterstitialAd
	{
	}

	/// <summary>
	/// The player's VIP standing.
	/// </summary>
	public class PubServicesVIPInformation
	{
	}
}
