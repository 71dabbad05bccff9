// Stand-in for the engine's component classes: Component, MonoBehaviour (Invoke, StartCoroutine),
// Collider, WaitForSeconds and the SerializeField attribute.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		// Instantiate's copy: every field, the private ones too, on the new object.
		internal Component CopyTo (GameObject target)
		{
			var copy = (Component)MemberwiseClone ();
			copy.gameObject = target;
			if (copy is MonoBehaviour behaviour)
				behaviour.awoken = behaviour.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		// Calls the method by name after scaled time, unless this has been destroyed by then.
		public void Invoke (string methodName, float time)
		{
			Engine.After (time, this, () => Engine.Call (this, methodName));
		}

		// Runs to the first yield at once.
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume (this, routine);
		}
	}

	public class Collider : Component
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
