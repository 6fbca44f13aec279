// Stand-in for the Unity engine's UI: nothing is drawn; a text keeps its string.
namespace UnityEngine.UI
{
	/// <summary>
	/// A label.
	/// </summary>
	public class Text : Behaviour
	{
		public string text;
	}

	/// <summary>
	/// A picture or button face.
	/// </summary>
	public class Image : Behaviour
	{
	}
}
