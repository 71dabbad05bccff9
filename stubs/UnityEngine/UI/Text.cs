// Stand-in for UnityEngine.UI.Text: the string a HUD label shows.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
