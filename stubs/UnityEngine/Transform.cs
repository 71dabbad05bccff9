// Stand-in for UnityEngine.Transform: world position and rotation, the parent and children, and the
// Euler angles read back in 0-360 as the engine does.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		// Relative to the parent's rotation, the world one for an object without a parent.
		public Vector3 localEulerAngles {
			get { return parent == null ? rotation.eulerAngles : (Quaternion.Inverse (parent.rotation) * rotation).eulerAngles; }
			set {
				var local = Quaternion.Euler (value.x, value.y, value.z);
				rotation = parent == null ? local : parent.rotation * local;
			}
		}

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation (target.position - position);
		}

		// The children stay in the scene when this object is destroyed.
		public void DetachChildren ()
		{
			foreach (var child in children.ToArray ())
				child.parent = null;
		}
	}
}
