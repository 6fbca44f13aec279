/*
 * Screen orientations an ad may use: portrait, landscape or all.
 */
namespace AdColony
{
	public enum AdOrientationType
	{
		AdColonyOrientationPortrait,
		AdColonyOrientationLandscape,
		AdColonyOrientationAll
	}
}
