/*
 * Education levels for ad metadata; Unknown comes first, so it is the zero default.
 */
namespace AdColony
{
	public enum AdMetadataEducationLevelType
	{
		Unknown,
		GradeSchool,
		SomeHighSchool,
		HighSchool,
		SomeCollege,
		AssociateDegree,
		BachelorDegree,
		GraduateDegree
	}
}
