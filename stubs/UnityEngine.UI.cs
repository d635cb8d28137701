// Stand-in for Unity's UI widgets (UnityEngine.UI): only the members that the game's scripts call.
// Nothing is drawn; the host reads what they hold.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}
