// Stand-in for the engine's immediate-mode GUI: GUI.DrawTexture and GUI.Button record what the pass
// drew, and a button returns true for the host's tap inside its rect.
namespace UnityEngine
{
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }

		public static void DrawTexture (Rect position, Texture image)
		{
			Engine.textures.Add (image.name);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Engine.buttons.Add ((position, style.name));
			return Engine.Press (position);
		}
	}
}
