// Stand-in for Unity's UI package (UnityEngine.UI), not the package itself: the components keep
// their state and draw nothing.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
	}

	public class Scrollbar : Behaviour
	{
		float position;

		// Clamped to 0..1, as Unity's is.
		public float value { get { return position; } set { position = value < 0 ? 0 : value > 1 ? 1 : value; } }
	}
}
