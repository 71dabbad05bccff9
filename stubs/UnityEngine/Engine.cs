// Stand-in for the engine's player loop, the host part that is not rebuilt: scenes in build order,
// frames that call the scripts' messages by name, waits on scaled time, destroys and loads at the end
// of a frame, taps for the GUI and touches between objects. The host (example/) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// One frame of unscaled time.
		public const float step = 1f / 60f;

		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly List<string> output = new List<string> ();
		// What the last frame's OnGUI pass drew.
		public static readonly List<string> textures = new List<string> ();
		public static readonly List<(Rect rect, string style)> buttons = new List<(Rect rect, string style)> ();
		public static int level { get; private set; }
		public static string levelName { get; private set; }
		public static int loads { get; private set; }
		public static bool quit;

		class Wait
		{
			public float at;
			public Object owner;
			public Action then;
		}

		static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)> ();
		static readonly List<Wait> waits = new List<Wait> ();
		static readonly List<GameObject> doomed = new List<GameObject> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static float time;
		static int next = -1;
		static (float x, float y)? tap;

		// A new start: no scenes, no objects, time and sound as the engine begins them.
		public static void Reset ()
		{
			scenes.Clear ();
			objects.Clear ();
			waits.Clear ();
			doomed.Clear ();
			output.Clear ();
			textures.Clear ();
			buttons.Clear ();
			quit = false;
			time = 0;
			next = -1;
			tap = null;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		// The next scene in build order.
		public static void Register (string name, Action build)
		{
			scenes.Add ((name, build));
		}

		public static void Print (string line)
		{
			output.Add (line);
			Console.WriteLine (line);
		}

		// An object outside the scene: it gets no calls and cannot be touched, only copied.
		public static GameObject Prefab (string name)
		{
			var prefab = new GameObject (name);
			objects.Remove (prefab);
			return prefab;
		}

		// Sets a field as a scene file does, a private [SerializeField] one too.
		public static void Set (object component, string field, object value)
		{
			component.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (component, value);
		}

		public static void Tap (float x, float y)
		{
			tap = (x, y);
		}

		// The two objects meet: each side's scripts get OnTriggerEnter with the other's collider.
		public static void Touch (GameObject a, GameObject b)
		{
			var colliderA = a.GetComponent<Collider> () ?? a.AddComponent<Collider> ();
			var colliderB = b.GetComponent<Collider> () ?? b.AddComponent<Collider> ();
			foreach (var component in a.components.ToArray ())
				Call (component, "OnTriggerEnter", colliderB);
			foreach (var component in b.components.ToArray ())
				Call (component, "OnTriggerEnter", colliderA);
		}

		public static void Frame ()
		{
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			Send ("Awake");
			Send ("Start");
			Send ("Update");
			foreach (var wait in waits.ToArray ())
				if (wait.at <= time && waits.Remove (wait) && wait.owner)
					wait.then ();
			Send ("LateUpdate");
			// A tap is an OnGUI pass of its own, before the pass that draws the frame.
			if (tap != null)
				Send ("OnGUI");
			tap = null;
			textures.Clear ();
			buttons.Clear ();
			Send ("OnGUI");
			foreach (var gameObject in doomed.ToArray ())
				Remove (gameObject);
			doomed.Clear ();
			if (next >= 0)
				Load (next);
		}

		// The old scene's objects go, statics stay, the new scene is built.
		public static void Load (int index)
		{
			next = -1;
			foreach (var gameObject in objects.ToArray ())
				Remove (gameObject);
			waits.Clear ();
			level = index;
			levelName = scenes[index].name;
			loads++;
			Print ("scene loaded: " + index + " " + levelName);
			scenes[index].build ();
		}

		internal static void LoadNext (int index)
		{
			next = index;
		}

		internal static int IndexOf (string name)
		{
			return scenes.FindIndex (scene => scene.name == name);
		}

		// The first button drawn whose rect holds the tap takes it.
		internal static bool Press (Rect rect)
		{
			if (tap == null || tap.Value.x < rect.x || tap.Value.x >= rect.x + rect.width || tap.Value.y < rect.y || tap.Value.y >= rect.y + rect.height)
				return false;
			tap = null;
			return true;
		}

		internal static void After (float seconds, Object owner, Action then)
		{
			waits.Add (new Wait { at = time + seconds, owner = owner, then = then });
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				After ((routine.Current as WaitForSeconds)?.seconds ?? 0, owner, () => Resume (owner, routine));
		}

		internal static void Destroy (GameObject gameObject)
		{
			doomed.Add (gameObject);
		}

		internal static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject (original.name + "(Clone)") { tag = original.tag };
			copy.SetActive (original.activeSelf);
			foreach (var component in original.components)
				copy.components.Add (component.CopyTo (copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// A script's exception is printed and the game goes on, as in the engine.
		internal static void Call (Component component, string message, object argument = null)
		{
			var key = (component.GetType (), message);
			if (!methods.TryGetValue (key, out var method))
				methods[key] = method = key.Item1.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke (component, argument == null ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				Print ("exception: " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}

		// Active objects only; Awake and Start once each, and nothing else before Start.
		static void Send (string message)
		{
			foreach (var gameObject in objects.ToArray ())
				foreach (var component in gameObject.components.ToArray ()) {
					if (!gameObject.activeInHierarchy || !(component is MonoBehaviour behaviour))
						continue;
					if (message == "Awake") {
						if (behaviour.awoken)
							continue;
						behaviour.awoken = true;
					} else if (message == "Start") {
						if (behaviour.started || !behaviour.awoken)
							continue;
						behaviour.started = true;
					} else if (!behaviour.started)
						continue;
					Call (behaviour, message);
				}
		}

		// Its children go with it, unless they were detached.
		static void Remove (GameObject gameObject)
		{
			gameObject.destroyed = gameObject.transform.destroyed = true;
			foreach (var component in gameObject.components)
				component.destroyed = true;
			objects.Remove (gameObject);
			foreach (var child in gameObject.transform.children.ToArray ())
				Remove (child.gameObject);
		}
	}
}
