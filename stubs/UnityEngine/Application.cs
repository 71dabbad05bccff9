// Stand-in for what leaves the game through the engine: Application (level loads, links, quit),
// Debug.Log, sound (AudioSource, AudioClip, AudioListener), textures and the device's Handheld
// spinner. Each prints one line; a link is never fetched.
namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get { return Engine.level; } }

		public static void LoadLevel (int index)
		{
			Engine.LoadNext (index);
		}

		public static void OpenURL (string url)
		{
			Engine.Print ("url opened: " + url);
		}

		// PlayerPrefs are saved on quit, as in the engine.
		public static void Quit ()
		{
			PlayerPrefs.Save ();
			Engine.quit = true;
			Engine.Print ("quit");
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Print ("log: " + message);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play ()
		{
			Engine.Print ("sound: " + clip.name);
		}

		public void PlayOneShot (AudioClip clip)
		{
			Engine.Print ("sound: " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	public class Texture : Object
	{
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	// The device's loading spinner: there is no device here, so nothing shows.
	public static class Handheld
	{
		public static void StartActivityIndicator ()
		{
		}

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
		}
	}
}
