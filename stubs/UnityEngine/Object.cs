// Stand-in for UnityEngine.Object, the base of everything the engine owns: a name, a test that is
// false once the object is destroyed, and the static Destroy and Instantiate that scripts inherit.
namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object obj)
		{
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj)
		{
			Engine.Destroy ((GameObject)obj);
		}

		// Waits scaled time, then destroys at the end of that frame.
		public static void Destroy (Object obj, float t)
		{
			Engine.After (t, obj, () => Destroy (obj));
		}

		public static void DestroyObject (Object obj)
		{
			Destroy (obj);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate ((GameObject)original, position, rotation);
		}
	}
}
