/*
 * Contract for publisher services. After Configure receives a Hashtable of settings, callers can
 * check availability, control an overlay and read experiments and VIP information. It also reports
 * Google purchases, marks round starts and ends, and manages push registration. Named long-valued
 * stats can be read, set, incremented and refreshed; SetStat and IncrementStat return a bool.
 */
using System.Collections;
using System.Collections.Generic;

namespace AdColony
{
	public interface IPubServices
	{
		void Configure(Hashtable initParams);

		void SetNotificationsAllowed(PubServicesNotificationType value);

		bool IsServiceAvailable();

		void ShowOverlay();

		void CloseOverlay();

		bool IsOverlayVisible();

		Hashtable GetExperiments();

		PubServicesVIPInformation GetVIPInformation();

		void PurchaseProductGoogle(string googleReceiptJson, string googleSignature, string purchaseLocale, long purchasePriceMicro, int inGameCurrencyQuantityForProduct);

		Dictionary<string, long> GetStats();

		long GetStat(string name);

		bool SetStat(string name, long value);

		bool IncrementStat(string name, long value);

		void RefreshStats();

		void MarkStartRound();

		void MarkEndRound();

		void RegisterForPushNotifications(PubServicesPushNotificationType type);

		void UnregisterForPushNotifications();

		void SetUnityInitialized();
	}
}
