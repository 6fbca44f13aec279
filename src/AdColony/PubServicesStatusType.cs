/*
 * Service states; Unknown comes first, so it is the zero default.
 */
namespace AdColony
{
	public enum PubServicesStatusType
	{
		Unknown,
		Unavailable,
		Connecting,
		Available,
		Invisible,
		Maintenance,
		Disabled,
		Banned
	}
}
