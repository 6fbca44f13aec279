using System;

namespace AdColony
{
	/// <summary>
	/// Alert has the value 3, the same bits as Badge | Sound combined.
	/// </summary>
	[Flags]
	public enum PubServicesPushNotificationType
	{
		None = 0,
		Badge = 1,
		Sound = 2,
		Alert = 3
	}
}
