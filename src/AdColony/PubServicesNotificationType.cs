/*
 * Flags for in-app notifications: Toast and Modal can combine; None is zero.
 */
using System;

namespace AdColony
{
	[Flags]
	public enum PubServicesNotificationType
	{
		None = 0,
		Toast = 1,
		Modal = 2
	}
}
