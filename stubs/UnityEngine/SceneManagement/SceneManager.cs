// Stand-in for UnityEngine.SceneManagement: loads by build index or name, taking effect at the end
// of the frame, and the loaded scene's name.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.LoadNext (sceneBuildIndex);
		}

		public static void LoadScene (string sceneName)
		{
			Engine.LoadNext (Engine.IndexOf (sceneName));
		}

		// One scene is loaded at a time here.
		public static Scene GetSceneAt (int index)
		{
			return new Scene { name = Engine.levelName };
		}
	}
}
