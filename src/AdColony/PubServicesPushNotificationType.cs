using System;

namespace AdColony
{
	/// <summary>
	/// Bit flags; Badge, Sound and Alert can be combined.
	/// </summary>
	[Flags]
	public enum PubServicesPushNotificationType
	{
		None = 0,
		Badge = 1,
		Sound = 2,
		Alert = 4
	}
}
