// Stand-in for Unity's Android ads package: the scripts only import its namespace.
namespace UnityEngine.Advertisements.Android
{
	/// <summary>
	/// Makes the namespace exist; nothing calls it.
	/// </summary>
	internal static class AndroidAdvertisements
	{
	}
}
