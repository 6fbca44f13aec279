/*
 * Marital status values for ad metadata; Unknown is the zero default.
 */
using System;

namespace AdColony
{
	public enum AdMetadataMaritalStatusType
	{
		Unknown,
		Single,
		Married
	}
}
