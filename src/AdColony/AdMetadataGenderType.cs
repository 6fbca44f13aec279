/*
 * Gender values for ad metadata; Unknown comes first, so it is the zero default.
 */
namespace AdColony
{
	public enum AdMetadataGenderType
	{
		Unknown,
		Male,
		Female
	}
}
