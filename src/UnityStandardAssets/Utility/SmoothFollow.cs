using UnityEngine;

namespace UnityStandardAssets.Utility
{
	/// <summary>
	/// Keeps the camera a fixed distance behind the target's heading, easing yaw and height toward
	/// it while x-z follows exactly.
	/// </summary>
	public class SmoothFollow : MonoBehaviour
	{
		// The target we are following
		[SerializeField]
		private Transform target;
		// The distance in the x-z plane to the target
		[SerializeField]
		private float distance = 10.0f;
		// the height we want the camera to be above the target
		[SerializeField]
		private float height = 5.0f;
		/// <summary>
		/// Used as lerp factor times deltaTime: 0 freezes yaw, and values at or above 1/deltaTime
		/// snap straight to the target.
		/// </summary>
		[SerializeField]
		private float rotationDamping;
		[SerializeField]
		private float heightDamping;

		void Start ()
		{
			
		}
		// Update is called once per frame
		void LateUpdate ()
		{
			// Early out if we don't have a target
			if (!target)
				return;

			// Calculate the current rotation angles
			var wantedRotationAngle = target.eulerAngles.y;
			var wantedHeight = target.position.y + height;
			
			var currentRotationAngle = transform.eulerAngles.y;
			var currentHeight = transform.position.y;

			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			

			// Damp the height
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			

			// Convert the angle into a rotation
			var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = target.position;
			// Only yaw feeds the offset, so target pitch and roll never tilt it; yaw 90 and
			// distance 10 puts the camera 10 units along -x.
			transform.position -= currentRotation * Vector3.forward * distance;

			// Set the height of the camera
			transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
			
			// Always look at the target
			transform.LookAt (target);
		}
	}
}
